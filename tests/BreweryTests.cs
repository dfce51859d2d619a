// Raw materials and stock, recipes and brands, brewing, equipment — driven through the brewery panel as a player does.
using Host;
using Xunit;
using static Play;

/// <summary>
/// Each test drives a Runner with newline-separated command scripts, the way a player clicks, then
/// checks both the text that Run returns and the live game state reached through h.Game.
/// </summary>
public class BreweryTests
{
    // Recipes tab (its list opened once with RecipesPanelTab.ShowClick): brew the first listed recipe with the boss in free kettle #N, 40 pints.
    static string PrepareBrew(int kettle = 1) => "call BreweryScreen.ShowInfoScreenClick 2\npress brewButton#1\npress boilerButton\n" +
        $"hover backImage#{kettle}\nkey Mouse0\npress employeeButton\nhover backImage#1\nkey Mouse0\npress OneInButton\n";
    // The boss given the brewing job (staff list, job tip): recipe #N, first free kettle, 40 pints, automatic brewing.
    static string EmployeeBrew(int recipe) => "call ManagementScreen.ShowInfoScreenClick 2\npress jobButton\nwait 0.5\npress brewButton\npress recipeButton\n" +
        $"hover backImage#{recipe}\nkey Mouse0\npress boilerButton\nhover backImage#1\nkey Mouse0\npress OneInButton\npress buyrawButton\npress autoButton\ncall ManagementScreen.ClosePanel\n";

    /// <summary>
    /// Hands back the new-game output through out, so each test can append every later Run output
    /// to it and check the whole log with AssertClean at the end.
    /// </summary>
    static Runner Start(out string output)
    {
        var h = new Runner(NewDataDir(), 3);
        output = h.Run(NewGame("Brewer"));
        return h;
    }

    [Fact]
    public void BuyingRawMaterialsFillsStockAndBatchNoteStays()
    {
        var h = Start(out var o);
        // Two barley, one hop, one yeast and one fruit make five units, which is the 5 in the
        // expected dopText.
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 3\npress buybarleyButton\npress buybarleyButton\npress buyselhopButton\npress buycheapyeastButton\npress buyfruitsButton\nshow");
        Assert.Contains("barleynumText: 2", o);
        Assert.Contains("selhopnumText: 1", o);
        Assert.Contains("cheapyeastnumText: 1", o);
        Assert.Contains("fruitsnumText: 1", o);
        Assert.Contains("dopText: 5/100", o);
        Assert.Contains("moneyText: $ 6992", o); // 7000 - 2*1.5 - 2 - 1 - 2
        // Types a note on ready beer #2, which is readybeer[1], then leaves the tab and opens it
        // again, so the note has to survive a redraw as well as being stored.
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 1\ncall ReadyBeerPanelTab.ShowClick\ntype noteField#2 for the station pub\n" +
            "call BreweryScreen.ShowInfoScreenClick 3\ncall BreweryScreen.ShowInfoScreenClick 1\nshow");
        // Only the output after the last show is searched, so the note must come from the redrawn
        // panel and not from the typing step.
        Assert.Contains("noteField: \"for the station pub\"", o.Split("> show").Last());
        Assert.Equal("for the station pub", h.Game.player.readybeer[1].beer_note);
        AssertClean(o);
    }

    [Fact]
    public void LearnedRecipeAndBrandBrewToTheBrandQuality()
    {
        var h = Start(out var o);
        // Learns recipe #3 from the second header tab and confirms with button1; the boss then
        // brews it in EmployeeBrew(3).
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 2\ncall RecipesPanelTab.ShowClick\ncall headtabs2.ShowClick\npress LearnButton#3\npress button1\nshow");
        Assert.Contains(h.Game.player.recipes, r => r.sort.sort_name == "Светлый лагер");
        Assert.Contains("dopText: 0\n", o.Split("> show").Last().Replace("\r", "")); // the free learning point is spent
        // Tries two names that must both be refused: an empty one, and one equal to the field's
        // prompt text.
        o += h.Run("call BreweryScreen.ClosePanel\n" + EmployeeBrew(3) + "press makebrandButton\ntype inputField\npress button1\n" +
            "type inputField Дайте название фирменному рецепту\npress button1\nshow");
        Assert.Empty(h.Game.player.brands); // empty name and the prompt are refused, the window stays
        Assert.Contains("inputField: \"Дайте название фирменному рецепту\"", o);
        // The brand's quality is expected to match the quality of the boss's first wort, suslo[0].
        int quality = h.Game.player.suslo[0].beer.quality;
        Assert.True(quality >= 50, "a brand needs a beer that is not swill");
        // Kettle #2 is chosen for the manual brew, so the brand's batch does not land in the
        // kettle the boss used.
        o += h.Run("type inputField Лагер Брюера\npress button1\npress yesButton\n" + Hours(2) + PrepareBrew(2) + "press buyrawButton\npress manualButton\nshow");
        var brand = Assert.Single(h.Game.player.brands);
        Assert.Equal(("Лагер Брюера", quality), (brand.brand, brand.quality));
        Assert.Contains("nameText: Лагер Брюера", o);
        Assert.Contains($"qualityText: {quality}%", o); // in the learned recipes list
        var brewed = h.Game.player.suslo.Last().beer; // the clean second kettle, boss xp 2: no bonus or loss
        Assert.Equal(("Лагер Брюера", quality), (brewed.beer_name, brewed.quality));
        // Splitting at the last manual press makes sure the success heading belongs to this brew
        // and not an earlier one.
        Assert.Contains("headText: Сусло сварено", o.Split("> press manualButton").Last());
        AssertClean(o);
    }

    [Fact]
    public void ManualBrewBecomesWortThenBeerInStock()
    {
        var h = Start(out var o);
        // No raw materials have been bought yet, so the manual brew must be refused.
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 2\ncall RecipesPanelTab.ShowClick\n" + PrepareBrew() + "press manualButton\nshow");
        Assert.Contains("Недостаточно ингредиентов", o); // nothing bought yet
        // button1 closes the refusal; the batch's ingredients are then bought and brewed by hand,
        // with the dial dragged and released between the two Space presses.
        o += h.Run("press button1\npress buyrawButton\npress manualButton\nwait 3\nkey Space\ndrag contr1 2\nwait 13\nkey Space\nwait 1\nhover BeerTab(Clone)\nshow");
        var shown = o.Split("> hover BeerTab(Clone)").Last();
        Assert.Contains("headText: Сусло сварено", shown);
        Assert.Contains("alcoText: Крепость", shown);
        var wort = Assert.Single(h.Game.player.suslo);
        // The wort panel shows the quality with a space before the percent sign, unlike the recipe
        // list.
        Assert.Contains($"qualityText: {wort.beer.quality} %", shown);
        Assert.Equal(0f, h.Game.brewing_screen.alcoController1.contr.transform.rotation.eulerAngles.z); // the dial let go turns back to rest and stops
        Assert.Equal(0, h.Game.player.RawStock()); // bought for the batch and used
        // Adds a note to the wort and pours 20 of its 40 pints, then passes hours and a night
        // until the wort turns into ready beer.
        o += h.Run("press yesButton\ncall BreweryScreen.ShowInfoScreenClick 1\ncall headtabs2.ShowClick\ntype noteField#1 first batch\nshow\n" + Hours(2) +
            "call BreweryScreen.ShowInfoScreenClick 1\npress pourButton\npress OneOutButton\npress button1\n" + Hours(14) + "press closeButton\ncall Game.NightClick\nwait 3\n" + Hours(10) +
            "call BreweryScreen.ShowInfoScreenClick 1\ncall ReadyBeerPanelTab.ShowClick\nshow");
        Assert.Contains($"nameText: {wort.beer.beer_name} (сусло)", o);
        Assert.Empty(h.Game.player.suslo);
        var beer = h.Game.player.readybeer.Last();
        // The same beer object moves from the wort list to the ready stock, so its quality, name
        // and note carry over unchanged.
        Assert.Same(wort.beer, beer);
        // Worked numbers: 40 pints brewed minus 20 poured leaves 20.
        Assert.Equal((20, "first batch"), (beer.pints, beer.beer_note)); // the poured 20 pints are gone; the note typed on the wort stays on the beer
        Assert.Contains("dopText: 720", o.Split("> show").Last());
        Assert.InRange(beer.beer_alcohol, beer.sort.sort_alcohol[0], beer.sort.sort_alcohol[1]);
        AssertClean(o);
    }

    [Fact]
    public void KettleBoughtForItsPriceAndCleanedByACleaner()
    {
        var h = Start(out var o);
        // Buys the second kettle in the shop list; money drops from 7000 to 5000, so it cost 2000.
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 4\ncall BoilersPanelTab.ShowClick\npress buyButton\nhover backImage#2\nkey Mouse0\nshow");
        Assert.Equal(5000f, h.Game.player.money);
        Assert.Contains("nameText: Средний котел", o.Split("key Mouse0").Last());
        Assert.Equal(3, h.Game.player.boilers.Count);
        o += h.Run("call BreweryScreen.ClosePanel\n" + EmployeeBrew(1) + "press yesButton\n" + Hours(2));
        var kettle = h.Game.player.boilers[0];
        // The boss's batch leaves between 5 and 10 impurity in the first kettle it used.
        Assert.InRange(kettle.impurity, 5, 10);
        // Gives employee #1 the cleaning job on kettle #1 and passes two hours so the job can
        // finish.
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 4\npress cleanButton#1\npress employeeButton\nhover backImage#1\nkey Mouse0\nwait 0.1\npress startjobButton\n" + Hours(2) + "call BreweryScreen.ShowInfoScreenClick 4\nshow");
        Assert.Equal(0, kettle.impurity);
        Assert.False(kettle._cleaning);
        Assert.Null(h.Game.player.employees[0].cur_job);
        AssertClean(o);
    }

    [Fact] // refusals where the code checks money
    public void TooLittleMoneyIsRefused()
    {
        var h = Start(out var o);
        // 0.9 is below the 1.5 a barley costs, as the first test shows.
        h.Game.player.money = 0.9f;
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 3\npress buybarleyButton\nshow\npress button1\npress buysugarButton\nshow\npress button1");
        // Splitting on the message and subtracting one counts how often it appears; here both
        // purchases are refused.
        Assert.Equal(2, o.Split("txt: Недостаточно денег").Length - 1);
        Assert.Equal(0, h.Game.player.RawStock());
        Assert.Equal(0.9f, h.Game.player.money);
        // 1500 is less than the 2000 the kettle cost in the purchase test, so this purchase must
        // fail and leave money and kettle count unchanged.
        h.Game.player.money = 1500f;
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 4\ncall BoilersPanelTab.ShowClick\npress buyButton\nhover backImage#2\nkey Mouse0\nshow");
        Assert.Contains("txt: Недостаточно денег", o.Split("key Mouse0").Last());
        Assert.Equal((2, 1500f), (h.Game.player.boilers.Count, h.Game.player.money));
        // With 1 in cash, buying the batch's raw materials is refused and the stock stays empty.
        h.Game.player.money = 1f;
        o += h.Run("press button1\npress closeButton\ncall BreweryScreen.ShowInfoScreenClick 2\ncall RecipesPanelTab.ShowClick\n" + PrepareBrew() + "press buyrawButton\nshow");
        Assert.Contains("txt: Недостаточно денег!", o.Split("press buyrawButton").Last());
        Assert.Equal(0, h.Game.player.RawStock());
        AssertClean(o);
    }
}
