// Events, orders and messages; the festival; campaign tasks and the end; achievements — played from a new game.
using Host;
using Xunit;
using static Play;
using Object = UnityEngine.Object;

public class CampaignTests
{
    static string NewPub(string district, string name) => $"click {district}_gran\npress newpubButton\ntype nameField {name}\npress yesButton\n";
    const string Tip = "wait 2\npress closeButton#2\n"; // a campaign infotip over the district window
    const string Close3 = "press closeButton\npress closeButton\npress closeButton\n";

    static Runner Start(out string o, int seed = 1)
    {
        var h = new Runner(NewDataDir(), seed);
        o = h.Run(NewGame("Hops")); // tutorial declined, the task 0 window closed
        return h;
    }

    // Plays the tasks before task n (n = 1, 3, 4 or 5): pubs in the outskirts, Наливайкино and Курортный; the money for tasks 1 and 2 made up.
    static string ToTask(Runner h, int n)
    {
        string o = h.Run(NewPub("boduny", "Bar1") + Close3);
        if (n == 1) return o;
        h.Game.player.money = 5100;
        o += h.Run("call Game.SkipHour\npress closeButton\npress closeButton\n");
        h.Game.player.money = 6100;
        o += h.Run("call Game.SkipHour\npress closeButton\npress closeButton\n");
        if (n == 3) return o;
        h.Game.player.money = 50000;
        o += h.Run(NewPub("naliv", "Bar2") + Close3);
        if (n == 4) return o;
        return o + h.Run(NewPub("kurort", "Bar3") + "press closeButton\n" + Tip + Tip + Tip + Tip + "press closeButton\npress closeButton\n");
    }

    // Lets time run as a player does (windows closed, the night slept) until done() holds.
    static string Until(Runner h, Func<bool> done)
    {
        string o = "";
        for (int i = 0; i < 600 && !done(); i++)
        {
            var g = h.Game;
            var top = g.active_canvas.Count > 0 ? g.active_canvas[g.active_canvas.Count - 1] : null;
            o += h.Run(top != null ? (top.GetComponentInChildren<DialogWindow>() != null ? "press button1" : "press closeButton") : g.cur_time == 24 ? "call Game.NightClick\nwait 2.2" : "call Game.SkipHour");
        }
        Assert.True(done());
        return o;
    }

    static void Give(Game g, int sort, int pints, int qual, int alco, int sweet, int crea)
    {
        var s = g.sorts[sort];
        g.player.AddReadyBeer(s, s.sort_name, pints, qual, alco, sweet, crea, s.fix_srok, s.fix_price, g.companies[0]);
    }

    [Fact] // an inspection in a dirty pub, its window and message
    public void InspectionFinesADirtyPubAndIsReadAmongTheMessages()
    {
        var h = Start(out var o);
        o += ToTask(h, 1); // task 0 done: the big events start the next morning
        var g = h.Game;
        Pub pub = g.player.pubs[0];
        pub.mess = 50; // no cleaner
        o += Until(h, () => Object.FindObjectOfType<EventWindow>() != null);
        o += h.Run("show");
        Assert.Contains("headText: Проверка", Last(o));
        Assert.Contains("eventText: В паб \"Bar1\" нагрянула проверка из районной администрации / Чиновники обнаружили нарушения санитарных норм / Общий штраф: $ 500 / Заведение закрывается до следующего дня", Last(o));
        Assert.True(pub._proverka && pub._active_proverka && pub._penalty_close);
        Assert.Contains($"messagesNum: {g.active_messages.Count}", Last(o));
        o += h.Run("press closeButton\ncall Game.ShowMessagesClick\nshow");
        Assert.False(pub._active_proverka);
        Assert.Contains("nameText: Проверка", Last(o));
        Assert.Contains("messageText: В ваш паб \"Bar1\" / пришла проверка из надзорных органов", Last(o));
        // the pub closed for good takes its messages along
        o += h.Run("press closeButton\nclick boduny_gran\npress pubButton\npress DeletePubButton\npress button1\ncall Game.ShowMessagesClick\nshow");
        Assert.Empty(g.player.pubs);
        Assert.DoesNotContain("Bar1", Last(o));
        Assert.Contains($"messagesNum: {g.active_messages.Count}", Last(o));
        o += h.Run("press eraseButton\nshow");
        Assert.Contains("messageText: Нет сообщений", Last(o));
        Assert.Contains("messagesNum: 0", Last(o));
        AssertClean(o);
    }

    [Fact] // an order is filled with beer from stock for its reward, another runs out
    public void OrderIsFilledFromStockAndRunsOut()
    {
        var h = Start(out var o);
        o += ToTask(h, 4); // task 3 done: orders come from the next morning
        var g = h.Game;
        o += Until(h, () => g.zakazes.Count > 0 && g.active_canvas.Count == 0);
        Zakaz z = g.zakazes[0];
        o += h.Run("call Game.ShowMessagesClick\nshow\npress closeButton\ncall Game.ShowZakazClick 0\nshow");
        Assert.Contains("messageText: Появился новый заказ на поставку пива", o);
        Assert.Contains($"pintsText: 0 / {z.pints}", Last(o));
        Assert.Contains($"qualText: {z.qual} %", Last(o));
        Assert.Contains($"alcoText: {z.alco1} - {z.alco2}", Last(o));
        Assert.Contains($"timeText: Осталось / {z.time_left / 24} дн", Last(o));
        o += h.Run("press sentButton\nshow");
        Assert.Contains("txt: На складе нет пива, соответствующего требованиям заказчика", Last(o));
        Give(g, 0, 200, z.qual, z.alco2, z.sweet1, z.crea1);
        float before = g.player.money;
        o += h.Run("press button1\npress sentButton\nhover backImage\nkey Mouse0\npress OneOutButton\npress button1\nshow");
        Assert.Equal(180, z.sent_pints);
        Assert.Equal(before + (1 - g.taxes) * g.sorts[0].fix_price * 2 * 180, g.player.money, 2);
        Assert.Contains($"pintsText: 180 / {z.pints}", Last(o));
        Assert.Equal(20, g.player.readybeer.Find(b => b.sort == g.sorts[0]).pints);
        o += h.Run("press noButton\n");
        o += Until(h, () => !g.zakazes.Contains(z));
        AssertClean(o);
    }

    [Fact] // two beers entered, the rivals enter theirs, the results listed and the wins rewarded
    public void FestivalWinsTwoNominationsAndCompletesTheTask()
    {
        var h = Start(out var o);
        o += ToTask(h, 5);
        var g = h.Game;
        Assert.Equal(5, g.tasksSystem.cur_task);
        Give(g, 31, 60, 100, 70, 50, 10); // Бок: strong
        Give(g, 8, 40, 100, 10, 75, 45);  // Горький эль: bitter
        o += h.Run("call Tasks.SentBeerClick\nshow");
        Assert.Contains("nominText1: Участвует пиво отборных сортов с крепостью не ниже 66 и качеством не ниже 75 %", Last(o));
        o += h.Run("press NominationButton1\nhover backImage\nkey Mouse0\nshow");
        Assert.Contains("txt: Отправить 40 пинт / Бок?", Last(o));
        o += h.Run("press button1\npress NominationButton4\nhover backImage\nkey Mouse0\npress button1\nshow");
        Assert.Contains("nominText1: Заявка принята", Last(o));
        Assert.Contains("nominText4: Заявка принята", Last(o));
        Assert.Equal(20, g.player.readybeer.Find(b => b.sort == g.sorts[31]).pints);
        o += h.Run("press endButton\npress button1\n");
        o += Until(h, () => Object.FindObjectOfType<FestItogWindow>() != null);
        float popularity = g.player.pubs[0].popularity;
        int expa = g.player.expa_free;
        o += h.Run("show");
        foreach (var t in new[] { "nameText11: Hops", "placeText11: 1-е место", "qualText11: 100 %", "beerText11: Бок", "nameText41: Hops", "beerText41: Горький эль" })
            Assert.Contains(t, Last(o));
        Assert.Contains("nameText21: " + g.best_light_beer.author.company_name, Last(o)); // a rival's beer leads where we entered none
        o += h.Run("press closeButton\nshow");
        Assert.Contains("headText: Задание выполнено", Last(o));
        Assert.Equal(2, g.player.win_nomin);
        Assert.Equal(expa + 4, g.player.expa_free);
        Assert.Equal(popularity + 10, g.player.pubs[0].popularity);
        o += h.Run("press closeButton\nshow");
        Assert.Contains("taskText: Разорить или поглотить одного из конкурентов", Last(o));
        AssertClean(o);
    }

    [Fact] // the refusals, and a festival with fewer than two wins fails the task but the campaign goes on
    public void FestivalRefusalsAndLostFestival()
    {
        var h = Start(out var o);
        var g = h.Game;
        for (int i = 0; i < 5; i++) g.tasksSystem.task_comlete[i] = true;
        g.tasksSystem.cur_task = 5; // the festival announced
        o += h.Run("call Tasks.SentBeerClick\npress NominationButton1\nshow");
        Assert.Contains("txt: На складе нет пива, соответствующего требованиям этой номинации", Last(o));
        Give(g, 31, 30, 100, 70, 50, 10);
        o += h.Run("press button1\npress NominationButton1\nhover backImage\nkey Mouse0\nshow");
        Assert.Contains("txt: Для отправки на конкурс требуется 40 пинт пива", Last(o));
        g.player.readybeer[g.player.readybeer.Count - 1].pints = 40; // brewed up to 40 pints
        o += h.Run("press button1\nhover backImage\nkey Mouse0\npress button1\npress NominationButton1\nshow");
        Assert.Contains("txt: Пиво уже отправлено на конкурс", Last(o));
        o += h.Run("press button1\npress endButton\nshow");
        Assert.Contains("txt: Вы должны подать заявки на участие хотя бы в двух номинациях", Last(o));
        Give(g, 12, 40, 76, 15, 55, 25); // Келлербир: light
        o += h.Run("press button1\npress NominationButton2\nhover backImage\nkey Mouse0\npress button1\npress endButton\npress button1\n");
        o += Until(h, () => Object.FindObjectOfType<FestItogWindow>() != null);
        o += h.Run("press closeButton\nshow");
        Assert.Contains("headText: Задание провалено", Last(o));
        Assert.True(g.player.win_nomin < 2);
        o += h.Run("press closeButton\nshow");
        Assert.Contains("taskText: Разорить или поглотить одного из конкурентов", Last(o));
        AssertClean(o);
    }

    // At 23:00 the given pubs lose all rentability, so the night's reckoning ruins them.
    static string RuinAtMidnight(Runner h, IEnumerable<Pub> pubs)
    {
        string o = "";
        while (h.Game.cur_time < 23) o += h.Run("call Game.SkipHour");
        foreach (var p in pubs.ToList()) p.rent = 0;
        return o + h.Run("call Game.SkipHour\nshow");
    }

    [Fact] // each task is shown, checked and followed by the next; ruining every rival wins the game
    public void TasksFollowOneAnotherAndRuiningAllRivalsWins()
    {
        var h = Start(out var o);
        var g = h.Game;
        o += h.Run("call Game.ShowTaskClick\nshow");
        Assert.Contains("taskText: Открыть новый паб в Больших Бодунах", Last(o));
        o += h.Run("press closeButton\n" + NewPub("boduny", "Bar1") + "show");
        Assert.Contains("headText: Задание выполнено", Last(o));
        Assert.Contains("awardText: Партия пива в подарок от приятеля", Last(o));
        Assert.Contains(g.player.readybeer, b => b.sort == g.sorts[55] && b.pints == 100);
        o += h.Run("press closeButton\nshow");
        Assert.Contains("taskText: Заработать  $ 5000", Last(o));
        o += h.Run("press closeButton\npress closeButton\ncall Game.SkipHour\n");
        Assert.Equal(1, g.tasksSystem.cur_task); // not yet: $ 3000
        g.player.money = 5100;
        o += h.Run("call Game.SkipHour\npress closeButton\nshow");
        Assert.Contains("taskText: Заработать  $ 6000", Last(o));
        Assert.True(g.tasksSystem.task_comlete[1]);
        o += h.Run("press closeButton\n") + RuinAtMidnight(h, g.enemies.SelectMany(e => e.pubs));
        Assert.All(g.enemies, e => Assert.True(e._dead));
        Assert.Contains("infoText: Победа! / Вы разорили всех конкурентов и стали монополистом на пивном рынке города!", Last(o));
        o += h.Run("press closeButton\npress closeButton\npress ExitButton\nshow"); // the rivals' pubs paid for task 2: its windows first
        Assert.Contains("[newgameButton] НОВАЯ ИГРА", Last(o));
        Assert.Contains("headText: Итоги", Last(o));
        Assert.Contains("text11: 1 мес  1 нед  1 дн", Last(o));
        AssertClean(o);
    }

    [Fact] // the last pub ruined loses the game; the load button and the way back to the menu
    public void LastPubRuinedLosesTheGame()
    {
        var h = Start(out var o);
        o += ToTask(h, 1) + RuinAtMidnight(h, h.Game.player.pubs);
        Assert.Contains("txt: Паб \"Bar1\" / разорился!", Last(o));
        Assert.Contains("infoText: Вы разорились! / Игра окончена!", Last(o));
        Assert.Contains("[loadButton] Загрузить / игру", Last(o));
        o += h.Run("press loadButton\nshow");
        Assert.Contains("headText: Загрузка игры", Last(o));
        o += h.Run("press closeButton\npress ExitButton\nshow");
        Assert.Contains("[newgameButton] НОВАЯ ИГРА", Last(o));
        Assert.DoesNotContain("headText: Итоги", Last(o)); // the final statistics are a victory's
        AssertClean(o);
    }

    [Fact] // a ruined pub takes its own routines along, a later pub's stay with it
    public void RuinedPubLeavesTheRoutinesOfTheNextPub()
    {
        var h = Start(out var o);
        o += ToTask(h, 4) + h.Run("call Game.ShowScheduleClick\npress hourButtons14#1\npress cpubButton\npress choisejobButton\nhover backImage#3\nkey Mouse0\nwait 0.04\npress yesButton\npress closeButton\n");
        var boss = h.Game.player.employees[0];
        Assert.Equal(new[] { 4, 1, -1, -1, -1 }, boss.autoworks[13]); // the boss cleans Bar2 at 21:00
        o += RuinAtMidnight(h, new[] { h.Game.player.pubs[0] });
        Assert.Equal("Bar2", Assert.Single(h.Game.player.pubs).pub_name);
        Assert.Equal(new[] { 4, 0, -1, -1, -1 }, boss.autoworks[13]);
        AssertClean(o);
    }

    [Fact] // the company value task completes at the $ 175000 its text and progress show
    public void CompanyValueTaskCompletesAtTheShownValue()
    {
        var h = Start(out var o);
        var g = h.Game;
        for (int i = 0; i < 9; i++) g.tasksSystem.task_comlete[i] = true;
        g.tasksSystem.cur_task = 9;
        g.player.money = 160000;
        o += h.Run("call Game.SkipHour\ncall Game.ShowTaskClick\nshow");
        Assert.False(g.tasksSystem.task_comlete[9]);
        Assert.Contains($"taskText: Увеличить стоимость компании до  $ 175000 / ( {(int)g.tasksSystem.CompanyValue(g.player)} / 175000 )", Last(o));
        g.player.money = 175000;
        o += h.Run("press closeButton\ncall Game.SkipHour\nshow");
        Assert.True(g.tasksSystem.task_comlete[9]);
        Assert.Contains("headText: Задание выполнено", Last(o));
        AssertClean(o);
    }

    [Fact] // the 500th pint of the cheapest beer sold in a pub sets its achievement, once
    public void FiveHundredPintsOfSwillSoldSetTheAchievementOnce()
    {
        var h = Start(out var o);
        var g = h.Game;
        Give(g, 0, 400, 40, 90, 50, 10); // a failed brew: swill
        o += h.Run(NewPub("boduny", "Bar1") + Close3 + "call BreweryScreen.ShowInfoScreenClick 4\ncall headtabs2.ShowClick\n" +
            "press cargoButton#1\nhover backImage#3\nkey Mouse0\npress button1\npress cancelcargoButton\npress starttransButton#1\n" +
            "press pubButton\nhover backImage#1\nkey Mouse0\npress employeeButton\nhover backImage#1\nkey Mouse0\nwait 0.1\npress yesButton\n" +
            string.Concat(Enumerable.Repeat("call Game.SkipHour\n", 8)) + "call BreweryScreen.ClosePanel\nclick boduny_gran\npress pubButton\n" +
            "press jobmarkButton\npress openpubButton\npress employeeButton\nhover backImage#1\nkey Mouse0\nwait 0.1\npress startjobButton\n");
        Assert.True(g.player.pubs[0]._open);
        g.player.all_time_sell_swill = 498; // sold before
        while (g.player.all_time_sell_swill < 500 && g.cur_time < 23) o += h.Run("call Game.SkipHour");
        o += h.Run("call Game.SkipHour");
        Assert.True(g.player.all_time_sell_swill >= 500);
        Assert.Single(o.Split('\n'), l => l == "Steam achievement: ACHIEVEMENT_10");
        Assert.Contains("ACHIEVEMENT_10", Steamworks.SteamUserStats.Achievements);
        AssertClean(o);
    }

    [Fact] // day streaks: one colour sold, and no tax evasion or espionage (which restarts that count)
    public void DayStreaksSetTheirAchievements()
    {
        var h = Start(out var o);
        var g = h.Game;
        o += ToTask(h, 1);
        g.tasksSystem.color_counter = 56;
        g.tasksSystem.honest_counter = 56;
        g.player.pubs[0].antitax_koef = 0.05f; // taxes evaded
        o += Until(h, () => g.cur_day == 2);
        Assert.Contains("Steam achievement: ACHIEVEMENT_11", o);
        Assert.Equal(0, g.tasksSystem.honest_counter);
        g.tasksSystem.honest_counter = 56;
        g.player.pubs[0].antitax_koef = 0;
        o += Until(h, () => g.cur_day == 3) + h.Run("wait 0.1");
        Assert.Contains("Steam achievement: ACHIEVEMENT_7", o);
        AssertClean(o);
    }
}
