// Staff (hire, fire, jobs, experience, brewery skills) and automatic work — driven through the management
// screen, the work tip, the job windows and the schedule as a player does.
using Host;
using Xunit;
using static Play;

public class StaffTests
{
    // The pub opened in Большие Бодуны and the task windows closed.
    const string OpenPub = "click boduny_gran\npress newpubButton\ntype nameField Bar\npress yesButton\npress closeButton\npress closeButton\npress closeButton\n";
    const string Staff = "call ManagementScreen.ShowInfoScreenClick 2\n";
    const string Hire = "press HireButton\npress button1\n";
    // The N-th free employee's job button, a job of the work tip, then its pub (or kettle) and start.
    static string Job(int n, string job, string target = "pubButton") =>
        $"press jobButton#{n}\npress {job}\npress {target}\nhover backImage#1\nkey Mouse0\nwait 0.04\npress startjobButton\n";
    // The N-th free employee brews 40 pints of the first recipe in the first kettle, buying the raw materials.
    static string Brew(int n) => $"press jobButton#{n}\npress brewButton\npress recipeButton\nhover backImage#1\nkey Mouse0\npress boilerButton\n" +
        "hover backImage#1\nkey Mouse0\npress OneInButton\npress buyrawButton\npress autoButton\npress yesButton\n";
    const string Night = "press closeButton\ncall Game.NightClick\nwait 3\n";

    static Runner Start(out string output)
    {
        var h = new Runner(NewDataDir(), 3);
        output = h.Run(NewGame("Brewer"));
        return h;
    }

    [Fact] // hire and fire with their dialogs; a busy employee can't be fired
    public void EmployeeIsHiredAndFiredButNotWhileBusy()
    {
        var h = Start(out var o);
        o += h.Run(Staff + "press HireButton\nshow");
        Assert.Contains("txt: Нанять нового работника? / Оплата - $ 5 в час", Last(o));
        o += h.Run("press button1\n" + Staff + "show");
        var e = h.Game.player.employees[1];
        Assert.Contains("nameText: " + e.emp_name, Last(o));
        Assert.Contains("dopText: 2", Last(o));
        Assert.DoesNotContain(e.emp_name, h.Game.namelist);
        o += h.Run(Brew(2) + Staff + "press FireButton#1\nshow");
        Assert.Contains("txt: Работник занят", Last(o));
        o += h.Run("press button1\n" + Hours(2) + Staff + "press FireButton#1\nshow");
        Assert.Contains("txt: Уволить работника? / Выходное пособие - $ 50", Last(o));
        float money = h.Game.player.money;
        o += h.Run("press button1\n" + Staff + "show");
        Assert.Single(h.Game.player.employees);
        Assert.Contains(e.emp_name, h.Game.namelist);
        Assert.Equal(money - 50, h.Game.player.money);
        Assert.DoesNotContain("nameText: " + e.emp_name, Last(o));
        AssertClean(o);
    }

    [Fact] // every kind of job in its place runs hour by hour, shows the hours left, ends with its result; experience grows
    public void EachJobRunsHourByHourAndEnds()
    {
        var h = Start(out var o);
        var pl = h.Game.player;
        o += h.Run(OpenPub + Staff + Hire + Hire + Hire + Brew(4) + Job(2, "taxButton") + Job(2, "bribeButton") + Job(1, "prButton") + Staff + "show");
        foreach (var w in new[] { "Реклама  8 ч", "Уход от налогов  4 ч", "Подкуп  2 ч", "Варка пива  2 ч" }) Assert.Contains("workText: " + w, Last(o));
        Pub pub = pl.pubs[0];
        o += h.Run(Hours(2) + Staff + "show");
        Assert.Contains("workText: Реклама  6 ч", Last(o));
        Assert.Contains("workText: Уход от налогов  2 ч", Last(o));
        Assert.Null(pl.employees[2].cur_job); // the bribe ended: no inspection for a day
        Assert.Equal(24, pub.free_time);
        Assert.Equal(2f, pl.employees[3].xp[0]); // two hours of brewing
        Assert.True(pl.boilers[0].impurity > 0);
        Assert.True(pub.popularity > 10); // the advertising works each hour
        o += h.Run(Job(1, "cboilerButton", "boilerButton") + Staff + "show");
        Assert.Contains("workText: Чистка котла  2 ч", Last(o));
        o += h.Run(Hours(6) + Staff + Job(1, "barButton") + Job(1, "secureButton") + Staff + "show");
        Assert.Equal(0, pl.boilers[0].impurity);
        Assert.True(pub.antitax_koef > 0);
        Assert.Contains("workText: Бармен  8 ч", Last(o));
        Assert.Contains("workText: Охранник  8 ч", Last(o));
        Assert.True(pub._open);
        var guard = pl.employees.Find(e => e.cur_job != null && e.cur_job.numer == 6);
        float guarded = guard.xp[3];
        o += h.Run(Hours(8));
        Assert.Equal(guarded + 8f, guard.xp[3], 3); // the last hour counts too, though the bartender's end closes the pub
        o += h.Run(Night + Staff + Job(1, "cpubButton") + Staff + "show");
        Assert.False(pub._open);
        Assert.Contains("workText: Уборка  2 ч", Last(o));
        o += h.Run(Hours(2) + "call ManagementScreen.ClosePanel\ncall BreweryScreen.ShowInfoScreenClick 4\ncall headtabs2.ShowClick\npress cargoButton#1\n" +
            "hover backImage#1\nkey Mouse0\npress button1\npress cancelcargoButton\ncall BreweryScreen.ClosePanel\n" + Staff +
            "press jobButton#1\npress transButton\npress carButton\nhover backImage#1\nkey Mouse0\npress pubButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress yesButton\n" +
            Staff + "hover EmployeeLine(Clone)#1\nshow");
        Assert.Equal(0f, pub.mess);
        Assert.Contains("workText: Перевозка пива  2 ч", Last(o));
        Assert.Contains("barxpText: Бармен  +7.8%", Last(o)); // the boss: 8 hours behind the bar, then 2 idle hours
        Assert.Contains("prxpText: Рекламщик  +7%", Last(o)); // 8 hours of advertising, then 10 hours at other things
        o += h.Run(Hours(2));
        Assert.True(pub.PubStock() > 0);
        AssertClean(o);
    }

    [Fact] // a routine for a kettle goes on with it when an earlier kettle is sold
    public void RoutineStaysWithItsKettleWhenAnEarlierOneIsSold()
    {
        var h = Start(out var o);
        o += h.Run("call Game.ShowScheduleClick\npress hourButtons15#1\npress cboilerButton\npress choisejobButton\nhover backImage#3\nkey Mouse0\nwait 0.04\npress yesButton\npress closeButton\n" +
            "call BreweryScreen.ShowInfoScreenClick 4\ncall BoilersPanelTab.ShowClick\npress SellBoilerButton#1\npress button1\n");
        var boss = h.Game.player.employees[0];
        Assert.Single(h.Game.player.boilers);
        Assert.Equal(new[] { 3, -1, -1, 0, -1 }, boss.autoworks[14]); // the boss still cleans the second kettle, now the first
        AssertClean(o);
    }

    [Fact] // a free point upgrades a brewery skill
    public void BrewerySkillIsUpgradedWithAFreePoint()
    {
        var h = Start(out var o);
        h.Game.player.expa_free = 1; // as a task's award gives it
        o += h.Run("call BreweryScreen.ShowInfoScreenClick 4\ncall headtabs3.ShowClick\npress upgradeButton#4\nshow");
        Assert.Contains("txt: Улучшить пивоварню?", Last(o));
        o += h.Run("press button1\nshow");
        Assert.Equal(1, h.Game.player.skills[3].current_level);
        Assert.Equal(0, h.Game.player.expa_free);
        Assert.Contains("levelText: Текущий уровень 2", Last(o));
        Assert.Contains("dopText: 0", Last(o));
        Assert.DoesNotContain("[upgradeButton]", Last(o)); // no points left
        AssertClean(o);
    }

    [Fact] // brewing and carrying beer planned in the schedule run by themselves each day until cancelled
    public void ScheduledRoutineRunsEachDayUntilCancelled()
    {
        var h = Start(out var o);
        var pl = h.Game.player;
        o += h.Run(OpenPub + Staff + Hire + "call ManagementScreen.ClosePanel\ncall Game.ShowScheduleClick\n" +
            "press hourButtons2#2\npress brewButton\npress choisebeerButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress OneInButton\nwait 0.04\npress yesButton\n" +
            "press hourButtons4#2\npress transButton\npress choisejobButton\nhover backImage#1\nkey Mouse0\npress plusButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress yesButton\n" +
            "hover hourImages2\nwait 0.5\nshow");
        Assert.Contains("content: Варка пива: / Солодовый ликер  40", Last(o)); // the schedule shows what and when
        var e = pl.employees[1];
        Assert.Equal(new[] { 1, -1, 0, 0, 40 }, e.autoworks[1]);
        Assert.Equal(8, e.autoworks[3][0]);
        // the boss cleans "all pubs" at 21:00 and "all kettles" at 22:00 (the first rows of the choice lists)
        o += h.Run("unhover\npress hourButtons14#1\npress cpubButton\npress choisejobButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress yesButton\n" +
            "press hourButtons15#1\npress cboilerButton\npress choisejobButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress yesButton\n");
        Assert.Equal((4, 1000, 3, 1000), (pl.employees[0].autoworks[13][0], pl.employees[0].autoworks[13][1], pl.employees[0].autoworks[14][0], pl.employees[0].autoworks[14][3]));
        int stock = pl.ReadyBeerStock();
        o += h.Run("press closeButton\n" + Hours(1) + Staff + "show");
        Assert.Contains("workText: Варка пива  2 ч", Last(o));
        o += h.Run(Hours(2) + Staff + "show");
        Assert.Contains("workText: Перевозка пива  2 ч", Last(o));
        Assert.Equal(stock - 20, pl.ReadyBeerStock());
        o += h.Run(Hours(11));
        Assert.Equal(3, pl.employees[0].cur_job.numer); // the boss cleans the kettle brewed in
        o += h.Run(Hours(2) + Night + Hours(1));
        Assert.Equal(1, e.cur_job.numer); // the next day again
        o += h.Run(Hours(2));
        Assert.Equal(8, e.cur_job.numer);
        o += h.Run("call Game.ShowScheduleClick\npress hourButtons2#2\npress hourButtons4#2\npress closeButton\n" + Hours(13) + Night + Hours(3));
        Assert.Null(e.cur_job); // cancelled: nothing runs
        Assert.Equal(-1, e.autoworks[1][0]);
        Assert.Empty(e.autotrans);
        AssertClean(o);
    }

    [Fact] // the pay rules: $5 an hour worked, a full 8-hour day paid at the least, the boss unpaid; planned work waits for free hours
    public void WagesAndWorkingHours()
    {
        var h = Start(out var o);
        var pl = h.Game.player;
        o += h.Run(Staff + Hire + Brew(2) + Hours(2));
        Assert.Equal(10f, pl.cur_day_cost_employees);
        Assert.Equal(2f, pl.employees[1].xp[0]); // +1 an hour at work
        o += h.Run(Hours(2));
        Assert.Equal(1.8f, pl.employees[1].xp[0], 3); // -0.1 an hour idle or at other things
        o += h.Run(Hours(12));
        Assert.Equal(40f, pl.cur_day_cost_employees); // 2 hours worked + 6 unworked of the 8; the idle boss costs nothing

        h = Start(out o);
        pl = h.Game.player;
        o += h.Run(OpenPub + Staff + Hire + Job(2, "prButton") + "call ManagementScreen.ClosePanel\ncall Game.ShowScheduleClick\n" +
            "press hourButtons9#1\npress barButton\npress choisejobButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress yesButton\n" +
            "press hourButtons9#2\npress secureButton\npress choisejobButton\nhover backImage#1\nkey Mouse0\nwait 0.04\npress yesButton\npress closeButton\n" + Hours(8));
        Assert.Equal(2, pl.employees[0].cur_job.numer); // the boss opens the pub
        Assert.Null(pl.employees[1].cur_job); // the employee advertised 8 hours: the planned guard waits
        Assert.Equal(8, pl.employees[1].work_time);
        AssertClean(o);
    }

    [Fact] // refusals of the work tip
    public void JobsRefusedAtTheWrongHourOrWithoutAPlace()
    {
        var h = Start(out var o);
        o += h.Run(OpenPub + Staff + "press jobButton#1\npress barButton\nshow");
        Assert.Contains("txt: Нельзя открывать пабы раньше 16 часов", Last(o));
        o += h.Run("press button1\npress jobButton#1\npress cboilerButton\nshow");
        Assert.Contains("txt: Нет свободных грязных котлов", Last(o));
        o += h.Run("press button1\n" + Hours(15) + Staff + "press jobButton#1\npress brewButton\nshow");
        Assert.Contains("txt: Слишком поздно для начала новой работы / Подождите до завтра", Last(o));
        Assert.Null(h.Game.player.employees[0].cur_job);
        AssertClean(o);
    }
}
