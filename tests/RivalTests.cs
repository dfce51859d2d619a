// Rivals (AI companies, management lines, rival pub window, bankruptcy, merge) and espionage (agent actions).
using Host;
using Xunit;
using static Play;

public class RivalTests
{
    /// <summary>
    /// Starts a normal game named Hopper on a fresh folder. rivalsOpen fakes campaign progress so
    /// rival actions are reachable.
    /// </summary>
    static Runner Start(out Game g, bool rivalsOpen = false)
    {
        var h = new Runner(NewDataDir(), 1);
        AssertClean(h.Run(NewGame("Hopper", normal: true)));
        g = h.Game;
        // the campaign has reached the rivals (task 5 done, the whole map shown)
        if (rivalsOpen)
        {
            g.tasksSystem.task_comlete[5] = true;
            g.map1.SetActive(false);
            g.map2.SetActive(false);
            foreach (var e in g.enemies) e.pubs[0].waypoint.gameObject.SetActive(true);
        }
        return h;
    }

    [Fact]
    public void RivalsBrewSellAndShowInManagement()
    {
        var h = Start(out var g);
        foreach (var e in g.enemies) // the day's plan: each sort's need is planned once, however many of the district's groups want it
        {
            var ai = e.GetComponent<AI>();
            ai.ChangeAISortLists();
            // Sort 0 is skipped. Planned pints of each sort stay within the daily need times the
            // sort's preparation time in days.
            Assert.All(Enumerable.Range(1, g.sorts.Length - 1), i => Assert.True(ai.pints_for_brew[i] <= ai.pints_sorts[i] * (g.sorts[i].prepare_srok / 24)));
        }
        string o = h.Run(Hours(15)); // 23:00
        AssertClean(o);
        foreach (var e in g.enemies)
        {
            Assert.True(e.pubs[0]._open && e.pubs[0].cur_day_beer > 0 && e.pubs[0].cur_day_income > 0, e.company.company_name + " sold nothing");
            Assert.True(e.suslo.Count > 0 && e.pubs[0].beer_sale.Count > 0, e.company.company_name + " brewed or delivered nothing");
        }
        o = h.Run("call ManagementScreen.ShowInfoScreenClick 4\nshow\npress razvedkaButton#1\nshow");
        AssertClean(o);
        foreach (var e in g.enemies) Assert.Contains("companynameText: " + e.company.company_name, o);
        Assert.DoesNotContain("[StopAgentButton]", o); // no agent sent: each line's agent panel is hidden
        Assert.Contains("populText: Популярность ?", o);
        var p = g.enemies[0].pubs[0];
        Assert.Contains("headText: Паб конкурента", o);
        Assert.Contains("districtText: Район  " + p.district.district_name, o);
        Assert.Contains("statusText: Открыт", o);
        Assert.Contains("aainfoTexts1: ?", o); // no agent chosen yet
    }

    [Fact]
    public void RivalGoesBankruptAtMidnight()
    {
        var h = Start(out var g);
        AssertClean(h.Run(Hours(15)));
        var r = g.enemies[0];
        // A bankrupt rival pays its district's pub cost to the player as other income.
        int reward = r.pubs[0].district.pub_cost;
        r.pubs[0].rent = 0; // its profitability driven down
        // The sixteenth hour from 8:00 reaches midnight, when bankruptcy is judged.
        string o = h.Run(Hours(1) + "show");
        Assert.Contains($"txt: Ваш конкурент \"{r.company.company_name}\" / разорился!", o);
        Assert.True(r._dead);
        Assert.Empty(r.pubs);
        Assert.Equal(reward, g.player.cur_day_income_other);
        o = h.Run("press button1\ncall Game.NightClick\nwait 3\n" + Hours(10) + "call ManagementScreen.ShowInfoScreenClick 4\nshow");
        AssertClean(o);
        // Only the last show is searched, so the bankruptcy message from earlier does not count.
        Assert.DoesNotContain(r.company.company_name, o.Substring(o.LastIndexOf("> show")));
        Assert.Contains("companynameText: " + g.enemies[1].company.company_name, o);
    }

    [Fact]
    public void MergeRefusedWithoutMoneyThenTakesRivalOver()
    {
        var h = Start(out var g, rivalsOpen: true);
        var r = g.enemies[0];
        var p = r.pubs[0];
        string o = h.Run("call ManagementScreen.ShowInfoScreenClick 4\npress razvedkaButton#1\npress mergeButton\nshow");
        Assert.Contains("txt: Недостаточно денег", o);
        g.player.money = 20000;
        // The price of a merge is the district's pub cost plus the rival's own money.
        int cost = (int)(p.district.pub_cost + r.money);
        o = h.Run("press button1\npress mergeButton\nshow");
        Assert.Contains($"txt: Купить паб \"{r.company.company_name}\"?", o);
        Assert.Contains("pintsText: " + cost, o);
        o = h.Run("press button1\nshow");
        Assert.Contains($"txt: Вы поглотитли компанию / \"{r.company.company_name}\"", o);
        Assert.DoesNotContain("headText: Паб конкурента", o); // the rival's window closed
        Assert.Equal(20000 - cost, g.player.money, 2);
        Assert.True(r._dead);
        Assert.Same(p, g.player.pubs.Single());
        Assert.Same(p, p.district.playerPub);
        Assert.Equal(1, g.tasksSystem.merged_enemies);
        AssertClean(o + h.Run(Hours(8)));
    }

    [Fact]
    public void AgentSentFromDistrictScoutsRivalPub()
    {
        var h = Start(out var g, rivalsOpen: true);
        var p = g.enemies[0].pubs[0];
        // The district object to click is the name found at the same index as the pub's district.
        string district = g.districtNames[Array.IndexOf(g.districts, p.district)].name;
        string o = h.Run(Hours(9) + $"click {district}\npress razvedkaButton\npress employeeButton\nhover backImage\nkey Mouse0\nwait 0.1\npress startjobButton\nshow");
        AssertClean(o);
        Assert.Contains("[agentButton] Босс", o);
        Assert.Contains("aainfoTexts1: Шанс 85%  $ 100", o);
        Assert.Contains("aainfoTexts4: Шанс 20%  $ 500", o);
        float money = g.player.money;
        o = h.Run("press RazButton\nshow\npress button1\nshow");
        Assert.Contains("txt: Разведать обстановку? / Вероятность успеха - 85%", o);
        Assert.Contains("pintsText: 100", o);
        Assert.Contains("aainfoTexts1: Босс  2 ч", o);
        Assert.Equal(money - 100, g.player.money, 2);
        o = h.Run(Hours(2) + "show");
        AssertClean(o);
        // the district window's one rival line and the rival pub window
        Assert.Equal(2, o[o.LastIndexOf("> show")..].Split("companynameText: " + p.chief.company_name).Length - 1);
        // The scouting result is random, so each branch checks its own effects.
        if (o.Contains("txt: Агент Босс выполнил задание / (Разведать обстановку)"))
        {
            Assert.True(p._razvedka);
            Assert.Contains("populText: Популярность " + (int)p.popularity, o);
            Assert.Contains("aainfoTexts1: Шанс 100%", o); // a scouted pub is easier
        }
        else
        {
            Assert.Contains("txt: Агент Босс не выполнил задание и был замечен / (Разведать обстановку)", o);
            Assert.Equal(1, p.spy_detected);
        }
    }

    [Fact]
    public void TheftSucceedsAndBrawlFailsWithTheirEffects()
    {
        var h = Start(out var g);
        var p = g.enemies[0].pubs[0];
        // fix_chance shifts the shown chance: +100 gives 100% and -100 gives 0%, so both outcomes
        // are fixed.
        g.aactions[2].fix_chance = 100;  // a sure theft
        g.aactions[3].fix_chance = -100; // a sure failure
        string o = h.Run(Hours(9) + "call ManagementScreen.ShowInfoScreenClick 4\npress razvedkaButton#1\npress agentButton\nhover backImage\nkey Mouse0\nshow");
        Assert.Contains("aainfoTexts2: Шанс 100%  $ 250", o);
        Assert.Contains("aainfoTexts3: Шанс 0%  $ 250", o);
        o = h.Run("press StealButton\npress button1\n" + Hours(2) + "show");
        Assert.Contains("txt: Агент Босс выполнил задание / (Украсть выручку)", o);
        Assert.True(p.cur_day_income > 0);
        // The player gets half the rival's day takings, compared to two decimals.
        Assert.Equal(Math.Round(p.cur_day_income * 0.5f, 2), g.player.cur_day_income_other, 2); // half the rival's takings
        Assert.True(p._succes_spy);
        o = h.Run("press button1\npress BprovokeButton\npress button1\n" + Hours(2) + "show");
        AssertClean(o);
        Assert.Contains("txt: Агент Босс не выполнил задание и был замечен / (Спровоцировать дебош)", o);
        Assert.Equal(1, p.spy_detected);
        Assert.False(p._brawl);
        o += h.Run("press button1\npress StealButton\npress button1\n");
        float money = g.player.money;
        o += h.Run("press closeButton\npress StopAgentButton\npress button1\n");
        Assert.Null(p.thief);
        Assert.Equal(money, g.player.money); // stopped by the player from the rivals list: no refund, as the pub window's Stop buttons
        AssertClean(o);
    }

    [Fact]
    public void RivalSpyIsPaidByItsCompanyAndAGuardWorksAgainstIt()
    {
        var h = Start(out var g);
        AssertClean(h.Run(Hours(9)));
        var rival = g.enemies[0];
        g.player.OpenNewPub(g.districts[0], g.companies[0], "Mine"); // as PubNameWindow does
        var mine = g.player.pubs[0];
        mine.new_counter = 0;
        g.player.AddEmployee("Страж");
        mine.OpenPub(g.player.employees[0]);
        var spy = rival.GetComponent<AI>().Agent(); // the rival's agent, as AI.CheckEspionage picks it
        var brawl = g.aactions[3];
        // Against an unguarded pub the rival's brawl has a 40% chance and costs 250.
        Assert.Equal(40, brawl.CurrentChance(mine, spy));
        Assert.Equal(250, brawl.CurrentCost(mine, spy));
        mine.StartSecure(g.player.employees[1], false);
        // A guard lowers the chance to 25% and raises the cost to 300.
        Assert.Equal(25, brawl.CurrentChance(mine, spy));
        Assert.Equal(300, brawl.CurrentCost(mine, spy));
        float pm = g.player.money, rm = rival.money;
        // The rival's company pays for its own agent; the player's money is untouched.
        mine.StartProvoke(spy);
        Assert.Equal(rm - 300, rival.money, 2);
        Assert.Equal(pm, g.player.money);
        mine.ClosePub(); // the spy leaves, its company gets the price back
        Assert.Null(mine.bprovoker);
        // Only 250 of the 300 comes back, so closing the pub leaves the rival 50 down.
        Assert.Equal(rm - 300 + 250, rival.money, 2);
        Assert.Equal(pm, g.player.money);
    }
}
