// Time and days, finance, tutorial.
using Host;
using Xunit;
using static Play;

public class TimeTests
{
    // English, as SaveLoadSystem.SaveSettings writes it; autopause as given.
    static Runner Start(bool autopause = false)
    {
        // Each test starts from a fresh data folder, with English settings written before the
        // Runner reads them and autosave set to 0.
        var dir = NewDataDir();
        File.WriteAllText(Path.Combine(dir, "SaveSettings.xml"), Settings(true, autopause, autosave: 0));
        return new Runner(dir, 1);
    }

    // A new game ("Brewski", normal) up to the tutorial question; then on (button1) or off (button2).
    const string NewGame = "call MainMenuScreen.ShowNewGameWindow\ntype field Brewski\npress normButton\npress yesButton\npress closeButton\n";
    // Tutorial off, the first task closed, a pub opened in Big Mugs (task window, next task, district window closed).
    const string Off = "press button2\npress closeButton\n";
    /// <summary>
    /// OpenPub stands apart from WithPub, so it can be appended after other steps, as the first
    /// test does once it has tried to start time without a pub.
    /// </summary>
    const string OpenPub = "click boduny_gran\npress newpubButton\ntype nameField Corner\npress yesButton\n" +
        "press closeButton\npress closeButton\npress closeButton\ncall BreweryScreen.ClosePanel\n";
    /// <summary>
    /// The order matters: the game is started, the tutorial switched off and the first task closed
    /// before the map click that opens the pub.
    /// </summary>
    const string WithPub = NewGame + Off + OpenPub;
    // The gift beer loaded into car #1 and sent with the boss to the pub (2 hours).
    const string SendBeer = "call BreweryScreen.ShowInfoScreenClick 4\ncall headtabs2.ShowClick\npress cargoButton\n" +
        "hover backImage\nkey Mouse0\nwait 0.2\npress button1\nhover backImage\nkey Mouse0\nwait 0.2\npress button1\npress cancelcargoButton\n" +
        "press starttransButton\npress pubButton\nhover backImage\nkey Mouse0\nwait 0.2\npress employeeButton\nhover backImage\nkey Mouse0\nwait 0.2\n" +
        "press yesButton\ncall BreweryScreen.ClosePanel\n";

    [Fact]
    public void SpacePlaysAndPausesKeysSetSpeedAndTheDayEndsInNightAndMorning()
    {
        var h = Start();
        string output = h.Run(NewGame + Off + "key Space\nwait 1.1\nshow");
        Assert.Contains("timeText: 8 : 00 am", output); // no pub yet: time stays
        // With a pub, 1.1 seconds at normal speed move the clock one hour, from 8 to 9.
        output = h.Run(OpenPub + "key Space\nwait 1.1\nshow");
        Assert.Contains("timeText: 9 : 00 am", output);
        // Plus raises the speed, so the same 1.1 seconds move it two hours, from 9 to 11; Minus
        // brings it back to one hour, 11 to 12.
        Assert.Contains("timeText: 11 : 00 am", h.Run("key Plus\nwait 1.1\nshow"));
        Assert.Contains("timeText: 12 : 00 am", h.Run("key Minus\nwait 1.1\nshow"));
        // Space now pauses, so two seconds leave the clock at 12.
        Assert.Contains("timeText: 12 : 00 am", h.Run("key Space\nwait 2\nshow"));
        // Twelve more hours reach 24:00, where the daily summary appears with its night button.
        output = h.Run(Hours(12) + "show");
        Assert.Contains("headText: Daily summary", output);
        Assert.Contains("[nightButton]", output);
        Assert.Contains("timeText: 24 : 00 pm", output);
        Assert.Contains("timeText: 24 : 00 pm", h.Run("press closeButton\nkey Space\nwait 1.1\nshow")); // midnight holds time
        // Half a second into the night the night canvas is showing; two seconds later it is gone
        // and day 2 has begun at 8.
        output = h.Run("call Game.NightClick\nwait 0.5\nshow");
        Assert.Contains("[NightCanvas 200]", output);
        output = h.Run("wait 2\nshow");
        Assert.Contains("dateText: 2d 1w 1m", output);
        Assert.Contains("timeText: 8 : 00 am", output);
        Assert.Contains("[turnButton]", output);
        Assert.DoesNotContain("[NightCanvas 200]", output);
        AssertClean(output);
    }

    [Fact]
    public void WeekAndMonthTurnOverOnTheirFirstMorning()
    {
        var h = Start();
        // Sixteen hours run the day from 8 to 24, and the night ends by the 2.2-second wait.
        h.Run(WithPub + SendBeer + Hours(16) + "press closeButton\ncall Game.NightClick\nwait 2.2");
        var p = h.Game.player;
        float week = p.cur_week_cost_pubs, month = p.cur_month_cost_pubs;
        Assert.True(week > 0 && p.cur_day_cost_pubs == 0 && p.old_day_cost_pubs == week); // a day: only the day turns over
        // The calendar is set by hand to day 7 of week 4, so the next night crosses both a week
        // and a month: the date then reads 1d 1w 2m.
        h.Game.cur_day = 7;
        h.Game.cur_week = 4;
        string output = h.Run(Hours(16) + "press closeButton\ncall Game.NightClick\nwait 2.2\nshow");
        Assert.Contains("dateText: 1d 1w 2m", output);
        Assert.True(p.old_week_cost_pubs > week && p.old_month_cost_pubs == p.old_week_cost_pubs && p.old_week_cost_cars > 0);
        // Once turned over, the current week and month counters start again from zero.
        Assert.Equal((0f, 0f, 0f, 0f), (p.cur_week_cost_pubs, p.cur_month_cost_pubs, p.cur_week_cost_cars, p.cur_month_income_cheap));
        AssertClean(output);
    }

    [Fact]
    public void FinanceTabMatchesTheMoneyOfTheDayPlayed()
    {
        var h = Start();
        // Eight hours after the beer leaves, the pub is opened with the boss through the
        // waypoint's job menu, and eight more hours of trading follow.
        h.Run(WithPub + SendBeer + Hours(8) + "click Waypoint(Clone)\npress jobmarkButton\npress openpubButton\npress employeeButton\n" +
            "hover backImage\nkey Mouse0\nwait 0.2\npress startjobButton\npress closeButton\n" + Hours(8));
        var g = h.Game;
        var p = g.player;
        // Gross income is the sum over every beer class plus other income; taxes are checked
        // against this sum.
        float income = p.cur_day_income_cheap + p.cur_day_income_swill + p.cur_day_income_selected + p.cur_day_income_elite + p.cur_day_income_exclusive + p.cur_day_income_other;
        Assert.True(p.cur_day_sell_cheap > 0);
        Assert.Equal(g.taxes * income, p.cur_day_cost_taxes, 2); // taxes as Game.taxes says, of the gross sales
        Assert.Equal(4000f, p.cur_day_cost_other); // the pub
        // The balance is money less 7000; the summary prints its negation after "- $", so a
        // balance of -1234.5 shows as "- $ 1234.5".
        float balance = p.money - 7000f;
        Assert.Contains("itogText: Balance / - $ " + Math.Round(-balance, 2), h.Run("show"));
        string output = h.Run("press closeButton\ncall ManagementScreen.ShowInfoScreenClick 3\nshow");
        Assert.Contains("headText: Today", output);
        Assert.Contains("incomecheapText: " + Math.Round(p.cur_day_income_cheap, 2), output);
        Assert.Contains("coststaxesText: " + Math.Round(p.cur_day_cost_taxes, 2), output);
        Assert.Contains("costsstaffText: " + Math.Round(p.cur_day_cost_cars, 2), output); // the car's running costs
        Assert.Contains("itogText: " + Math.Round(balance, 2), output);
        output += h.Run("call ManagementScreen.ClosePanel\ncall Game.NightClick\nwait 2.2");
        Assert.Equal((0, 0f), (p.pubs[0].beer_drink, p.pubs[0].mess_change)); // the day's results start again from 0 each morning
        AssertClean(output);
    }

    [Fact]
    public void AutopauseStopsTimeWhenAnEmployeeFinishesOnlyWhenSet()
    {
        // The same scenario runs twice, each time with a fresh runner, once with autopause on and
        // once off.
        foreach (var on in new[] { true, false })
        {
            var h = Start(on);
            // Four seconds from 8:00 would reach 12:00; with autopause on, time stops at 10:00
            // when the boss finishes the delivery.
            string output = h.Run(WithPub + SendBeer + "key Space\nwait 4\nshow");
            Assert.Contains(on ? "timeText: 10 : 00 am" : "timeText: 12 : 00 am", output); // the boss is back at 10
            Assert.Equal(on, h.Game.timer._pause);
            AssertClean(output);
        }
    }

    [Fact]
    public void TutorialShowsItsStepsInOrderAsThePlayerDoesThem()
    {
        var h = Start();
        // button1 answers the tutorial question with yes.
        string output = h.Run(NewGame + "press button1\nwait 2\nshow");
        Assert.Contains("infoText: This is a map of the city.", output);
        // The storage button stays hidden until the step that calls for it.
        Assert.DoesNotContain("[stockButton]", output);
        Assert.Contains("infoText: To move the camera", h.Run("press closeButton\nwait 2\nshow"));
        output = h.Run("press closeButton\nwait 2\nshow");
        Assert.Contains("infoText: Let's brew some beer. / Open the brewery storage panel.", output);
        Assert.Contains("[stockButton]", output);
        Assert.Contains("timeText: 8 : 00 am", h.Run("key Space\nwait 1.1\nshow")); // a step waits for the player
        Assert.Contains("infoText: This is your brewery storage.", h.Run("call BreweryScreen.ShowInfoScreenClick 1\nwait 2\nshow"));
        output = h.Run("call ReadyBeerPanelTab.ShowClick\nwait 2\nshow");
        Assert.Contains("infoText: Depending on its sort beer has specific color and basic price.", output);
        // The second close button on screen is pressed, moving the tutorial on to the beer
        // characteristics.
        Assert.Contains("infoText: The main beer characteristics", h.Run("press closeButton#2\nwait 2\nshow"));
        // The steps shown so far leave the tutorial's tip counter at 5.
        Assert.Equal(5, h.Game.tutorialSystem.cur_infotip_number);
        AssertClean(output);
    }

    [Fact]
    public void TutorialStepsThatWaitForTheNextMorning()
    {
        var h = Start();
        h.Run(NewGame + "press button1\nwait 2");
        var t = h.Game.tutorialSystem;
        t._info[69] = true; // "go to bed" seen
        // Four seconds cover the whole night and the next morning's step.
        Assert.Contains("infoText: Good morning!", h.Run("call Game.NightClick\nwait 4\nshow"));
        t._info[76] = true; // "open the pub, wait until the end of the day and go to bed" seen
        string output = h.Run("call Game.NightClick\nwait 4\nshow");
        Assert.Contains("infoText: And now we're going to discuss one very sensitive issue...", output);
        // Two nights have passed, so it is now day 3.
        Assert.Contains("dateText: 3d 1w 1m", output);
        AssertClean(output);
    }

    [Fact]
    public void TutorialSwitchedOffShowsNoStepsAndTheWholeInterface()
    {
        var h = Start();
        // button2 answers the tutorial question with no.
        string output = h.Run(NewGame + "press button2\nwait 2\nshow");
        Assert.Null(h.Game.infotip);
        Assert.DoesNotContain("infoText:", output);
        Assert.Contains("taskText: Open a new pub in Big Mugs", output);
        foreach (var b in new[] { "[stockButton]", "[recipesButton]", "[employeesButton]", "[financeButton]", "[scheduleButton]" })
            Assert.Contains(b, output);
        Assert.False(h.Game.tutorialSystem._tutorial);
        // The task system starts at index 0, the pub-opening task shown above.
        Assert.Equal(0, h.Game.tasksSystem.cur_task);
        AssertClean(output);
    }
}
