// Cars and delivery, districts and pubs — driven through the map, the brewery panel and the pub window as a player does.
using Host;
using Xunit;
using static Play;

public class PubTests
{
    // The pub "Ale House" opened in Большие Бодуны ($4000) and the task windows closed.
    const string OpenPub = "click boduny_gran\npress newpubButton\ntype nameField Ale House\npress yesButton\npress closeButton\npress closeButton\npress closeButton\n";
    const string Cars = "call BreweryScreen.ShowInfoScreenClick 4\ncall headtabs2.ShowClick\n";
    // Car #1: the stock's beer #N loaded whole, then sent with the boss to the only pub.
    static string Deliver(int beer) => $"press cargoButton#1\nhover backImage#{beer}\nkey Mouse0\npress button1\npress cancelcargoButton\npress starttransButton#1\n" +
        "press pubButton\nhover backImage#1\nkey Mouse0\npress employeeButton\nhover backImage#1\nkey Mouse0\nwait 0.1\npress yesButton\n";
    const string PubWindow = "call BreweryScreen.ClosePanel\nclick boduny_gran\npress pubButton\n";
    const string Bartender = "press jobmarkButton\npress openpubButton\npress employeeButton\nhover backImage#1\nkey Mouse0\nwait 0.1\npress startjobButton\n";

    static Runner Start(out string output, int seed = 2)
    {
        var h = new Runner(NewDataDir(), seed);
        output = h.Run(NewGame("Brewer"));
        return h;
    }

    [Fact]
    public void BoughtCarDeliversBeerToThePubAndPaysItsRunningCosts()
    {
        var h = Start(out var o);
        o += h.Run(OpenPub + Cars + "press BuyCarButton\npress button1\n" + Deliver(2) + "show");
        Assert.Equal(2, h.Game.player.cars.Count);
        Assert.Contains("statusText: Перевозка в паб \"Ale House\" ( 2 ч )", Last(o));
        Assert.Contains("moneyText: $ 1000", Last(o)); // 7000 - pub 4000 - car 2000
        o += h.Run(Hours(1) + "show");
        Assert.Contains("statusText: Перевозка в паб \"Ale House\" ( 1 ч )", Last(o)); // the open list follows the hours
        o += h.Run(PubWindow + "press beermarkButton\npress btButton\nshow");
        Assert.Contains("arriveText: Прибудет через 1 ч", Last(o));
        o += h.Run(Hours(1) + "press bsButton\nshow");
        Assert.Contains("[beermarkButton] Склад паба 400/1600", Last(o));
        Assert.Contains("nameText: Новоприморский ёрш", Last(o));
        Assert.Empty(h.Game.player.cars[0].cargo);
        Assert.Null(h.Game.player.cars[0].destination_pub);
        Assert.Contains("moneyText: $ 987.6", Last(o)); // 2 h x (car on the road 1 + car in the garage 0.2 + pub 5)
        AssertClean(o);
    }

    [Fact]
    public void PubIsOpenedSetUpStaffedAndEarnsThenClosed()
    {
        var h = Start(out var o);
        o += h.Run("click boduny_gran\npress newpubButton\ntype nameField\npress yesButton\nshow");
        Assert.Contains("headText: Район  Большие Бодуны", o);
        Assert.Contains("noplayerpubText: В этом районе нет вашего паба / Цена открытия - $ 4000", o);
        Assert.Contains("nameField: \"\"", Last(o)); // an empty name is refused, the window stays
        Assert.Empty(h.Game.player.pubs);
        o += h.Run("type nameField Ale House\npress yesButton\npress closeButton\npress closeButton\npress closeButton\n" + Cars + Deliver(2) + Hours(2) + PubWindow +
            "press beermarkButton\npress PriceButton\npress OneInButton\npress button1\npress upmarkButton\npress UpgradePubButton4\npress button1\nshow");
        Pub pub = h.Game.player.pubs[0];
        Assert.Equal(2.5f, pub.beer_sale[0].current_price);
        Assert.Contains("uplevelTexts4: Уровень 1/3   $ 1000", Last(o));
        Assert.Contains("populText: Популярность 20", Last(o)); // the interior's floor
        Assert.Contains("moneyText: $ 1988", Last(o));
        o += h.Run(Hours(6));
        float before = h.Game.player.money;
        o += h.Run(Bartender + Hours(2) + "press clientsmarkButton\nshow");
        Assert.Contains("statusText: Открыт", Last(o));
        Assert.Equal(pub, h.Game.player.employees[0].cur_pub);
        Assert.True(pub.cur_day_beer > 0 && pub.cur_day_income > 0);
        Assert.Contains($"statTexts2: Сегодня   {pub.cur_day_clients}   {pub.cur_day_beer}   75 %   $ {(int)pub.cur_day_income}", Last(o));
        Assert.True(h.Game.player.money > before); // two open hours: the sales outweigh the upkeep
        Assert.Contains("moneyText: $ " + Math.Round(h.Game.player.money, 2), Last(o));
        o += h.Run("press ClosePubButton\npress button1\npress jobmarkButton\npress openpubButton\nshow");
        Assert.False(pub._open);
        Assert.Null(pub.bartender);
        Assert.Contains("txt: Нельзя открывать только что закрытый паб / Подождите до завтра", Last(o));
        AssertClean(o);
    }

    [Fact] // a district with a rival shows its line
    public void DistrictWindowShowsTheRivalThere()
    {
        var h = Start(out var o);
        h.Game.map1.SetActive(false); h.Game.map2.SetActive(false); // the whole city, as after task 3
        var rival = h.Game.enemies[0];
        var district = rival.pubs[0].district;
        o += h.Run($"wait 0.1\nclick {h.Game.districtNames[Array.IndexOf(h.Game.districts, district)].name}\nshow");
        Assert.Contains("Район  " + district.district_name, o);
        Assert.Contains(rival.company.company_name, Last(o));
        Assert.DoesNotContain("noenemypubText", Last(o));
        Assert.DoesNotContain("[newpubButton]", Last(o)); // no pub beside a rival before task 5
        AssertClean(o);
    }

    [Fact] // the day's end: beer served worse than the pub's popularity lowers it
    public void PopularityFallsWhenTheBeerServedIsWorseThanThePub()
    {
        var h = Start(out var o);
        o += h.Run(OpenPub + Hours(15)); // 23:00, the pub closed
        var p = h.Game.player.pubs[0];
        (p.new_counter, p.popularity, p.no_portion) = (0, 80, 0);
        (p.cur_day_beer, p.cur_day_qual, p.cur_day_clients) = (10, 400, p.PotentialDayClients()); // 40% on average, every client that could come came
        o += h.Run("call Game.SkipHour");
        Assert.InRange(p.popularity, 60f, 79f);
        AssertClean(o);
    }

    [Fact] // the refusals on these paths
    public void RefusedWithoutMoneyCargoOrAtTheWrongHour()
    {
        var h = Start(out var o);
        o += h.Run(Cars + string.Concat(Enumerable.Repeat("press BuyCarButton\npress button1\n", 3)) + "call BreweryScreen.ClosePanel\n" +
            "click boduny_gran\npress newpubButton\nshow");
        Assert.Contains("txt: Недостаточно денег", Last(o)); // $1000 after three cars, a pub costs $4000
        Assert.Empty(h.Game.player.pubs);
        o += h.Run("press button1\npress closeButton\ncall BreweryScreen.ShowInfoScreenClick 4\npress BuyCarButton\nshow");
        Assert.Contains("txt: Недостаточно денег", Last(o)); // a car needs $2000
        Assert.Equal(4, h.Game.player.cars.Count);

        h = Start(out o);
        o += h.Run(OpenPub + Cars + "press starttransButton#1\nshow");
        Assert.Contains("txt: Нет свободных машин с грузом", Last(o));
        o += h.Run("press button1\n" + PubWindow + "press jobmarkButton\npress openpubButton\nshow");
        Assert.Contains("txt: Нельзя открывать паб раньше 16:00 или позже полуночи", Last(o));
        o += h.Run("press button1\npress upmarkButton\npress UpgradePubButton1\npress button1\npress UpgradePubButton1\nshow");
        Assert.Contains("txt: Недостаточно денег", Last(o)); // $3000: the snacks ($2000) once, not twice
        Assert.Equal(1, h.Game.player.pubs[0].pubups[0].current_level);
        o += h.Run("press button1\n" + Hours(8) + Bartender + "press ClosePubButton\nshow");
        Assert.Contains("txt: Нельзя закрывать паб сразу же после открытия / Подождите час", Last(o));
        Assert.True(h.Game.player.pubs[0]._open);
        AssertClean(o);
    }
}
