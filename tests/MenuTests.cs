// Language, settings, new game, the in-game menu, save and load.
using Host;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// Each test gets a fresh data folder and a Runner seeded 1, drives it with newline-separated
/// command scripts, and checks the text the "show" commands print; a second Runner on the same
/// folder stands for a restart of the game.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// Reads SaveSettings.xml from the data folder and returns the text of the root's child element
    /// with this name; XDocument.Load throws if the file is missing, and an absent element leaves
    /// Element null, so the Value access throws.
    /// </summary>
    static string Setting(string dir, string name) =>
        System.Xml.Linq.XDocument.Load(Path.Combine(dir, "SaveSettings.xml")).Root.Element(name).Value;

    // A day: its hours, the day's results window closed, the night.
    static string Days(int n) => string.Concat(Enumerable.Repeat(string.Concat(Enumerable.Repeat("call Game.SkipHour\n", 16)) + "press closeButton\ncall Game.NightClick\nwait 2.1\n", n));

    [Fact]
    public void LanguageButtonsRelabelMenuAndStayForNextStart()
    {
        var dir = NewDataDir();
        var h = new Runner(dir, 1);
        // Each language code maps to the main menu's new-game label in that language and to its
        // flag element in the settings file.
        var labels = new Dictionary<string, string> { ["eng"] = "NEW GAME", ["ger"] = "NEUES SPIEL", ["fre"] = "NOUVEAU JEU", ["spa"] = "NUEVO JUEGO", ["rus"] = "НОВАЯ ИГРА" };
        var flags = new Dictionary<string, string> { ["eng"] = "_English", ["ger"] = "_German", ["fre"] = "_French", ["spa"] = "_Spanish", ["rus"] = "_Russian" };
        // The list ends on French again, so switching back to a language used before is checked,
        // and French is the active language when the loop ends.
        foreach (var l in new[] { "eng", "ger", "fre", "spa", "rus", "fre" })
        {
            // Hovering the button and pressing Mouse0 clicks it the way the pointer would.
            string output = h.Run($"hover {l}_lang_button\nkey Mouse0\nshow");
            Assert.Contains("[newgameButton] " + labels[l], output);
            AssertClean(output);
            // The file is re-read after every click: the clicked language's flag must be "1" and
            // the other four "0".
            foreach (var f in flags) Assert.Equal(f.Key == l ? "1" : "0", Setting(dir, f.Value));
        }
        // the active language's button does nothing, not even rewrite the file
        File.Delete(Path.Combine(dir, "SaveSettings.xml"));
        // French is already active, so this click must not write the file again; the deleted file
        // stays deleted.
        h.Run("hover fre_lang_button\nkey Mouse0");
        Assert.False(File.Exists(Path.Combine(dir, "SaveSettings.xml")));
        // Switching to English writes the file again, and the new Runner on the same folder starts
        // with English labels, which shows the choice outlives a restart.
        h.Run("hover eng_lang_button\nkey Mouse0");
        string restart = new Runner(dir, 1).Run("show");
        Assert.Contains("[newgameButton] NEW GAME", restart);
        Assert.Contains("[ExitButton] EXIT", restart);
    }

    [Fact]
    public void SettingsAreWrittenAndComeBackAfterRestart()
    {
        var dir = NewDataDir();
        var h = new Runner(dir, 1);
        // The sliders take decimal values; one press of autopauseButton turns autopause on, and
        // autoperiodButton1 selects period 1.
        string output = h.Run("call MainMenuScreen.ShowSettingsWindow\ntype soundSlider 0.7\ntype musicSlider 0.35\npress autopauseButton\npress autoperiodButton1\npress closeButton");
        AssertClean(output);
        // The values are compared as the strings stored in the XML, all four in one tuple.
        Assert.Equal(("0.7", "0.35", "1", "1"), (Setting(dir, "Sound_Volume"), Setting(dir, "Music_Volume"), Setting(dir, "_AutoPause"), Setting(dir, "AutoSave_Period")));

        h = new Runner(dir, 1);
        // The restarted game reads the file at start: 0.7 and 0.35 as floats, autopause on, period
        // 1.
        Assert.Equal((0.7f, 0.35f, true, 1), (h.Game.sound_volume, h.Game.music_volume, h.Game.timer._autopause, h.Game.autosave_period));
        // in the game's menu: the window shows the saved values; each click is written at once
        output = h.Run(NewGame("Hopfen") + "key Escape\npress settingsButton\nshow");
        // A volume of 0.7 is shown as the percentage 70, and 0.35 as 35.
        Assert.Contains("soundText: 70", output);
        Assert.Contains("musicText: 35", output);
        var w = UnityEngine.Object.FindObjectOfType<SettingsWindow>();
        // The marks must match the saved state: autopause marked, period 1 marked, period 3 not.
        Assert.True(w.autopauseImage.gameObject.activeSelf && w.autoperiodImage1.gameObject.activeSelf && !w.autoperiodImage3.gameObject.activeSelf);
        // The second press turns autopause off again and period 0 is picked; both reach the file
        // without closing the window.
        output = h.Run("press autopauseButton\npress autoperiodButton0");
        Assert.Equal(("0", "0"), (Setting(dir, "_AutoPause"), Setting(dir, "AutoSave_Period")));
        output += h.Run("type soundSlider 0.2\npress closeButton\nshow");
        Assert.Equal("0.2", Setting(dir, "Sound_Volume"));
        // Closing the settings returns to the in-game menu, which the save button's label shows.
        Assert.Contains("[saveButton] СОХРАНИТЬ ИГРУ", output); // back in the menu
        AssertClean(output);
        h = new Runner(dir, 1);
        Assert.Equal((0.2f, false, 0), (h.Game.sound_volume, h.Game.timer._autopause, h.Game.autosave_period));
    }

    [Fact]
    public void NewGameRefusesEmptyNameAndOpensTheMap()
    {
        var h = new Runner(NewDataDir(), 1);
        // the prompt left as it is, then an empty name: the window stays
        string output = h.Run("call MainMenuScreen.ShowNewGameWindow\npress yesButton\ntype field \npress yesButton\nshow");
        Assert.Contains("[normButton] Нормальный", output);
        Assert.Contains("[newgameButton]", output);
        // normButton picks normal difficulty, which is why _easy is false below; closeButton and
        // button2 then close the welcome tip and decline the tutorial, as in NewGame.
        output = h.Run("type field Hopfen\npress normButton\npress yesButton\npress closeButton\npress button2\nshow");
        AssertClean(output);
        Assert.DoesNotContain("[newgameButton]", output);
        foreach (var s in new[] { "moneyText: $ 7000", "dateText: 1д 1н 1м", "timeText: 8 : 00", "taskText: Открыть новый паб в Больших Бодунах" })
            Assert.Contains(s, output);
        var g = h.Game;
        Assert.False(g._easy);
        Assert.Equal("Hopfen", g.companies[0].company_name);
        Assert.Equal("Босс", Assert.Single(g.player.employees).emp_name);
        Assert.Equal(15, g.districts.Length);
        // Six rivals start alive, each with exactly one pub and each being the owner of its own
        // company.
        Assert.Equal(6, g.enemies.Count(e => !e._dead && e.pubs.Count == 1 && e.company.pl == e));
    }

    [Fact]
    public void InGameMenuOpensItsWindowsAndExitsToMainMenu()
    {
        var h = new Runner(NewDataDir(), 1);
        string output = h.Run(NewGame("Hopfen") + "key Escape\nshow");
        Assert.Contains("[ExitButton] ВЫЙТИ В ГЛАВНОЕ МЕНЮ", output);
        output = h.Run("press closeButton\nshow");
        Assert.DoesNotContain("ВОЗВРАТ В ИГРУ", output);
        // Escape with a window open doesn't open the menu
        output = h.Run("call Game.ShowMainTaskClick\nkey Escape\nshow\npress closeButton");
        Assert.Contains("taskText", output);
        Assert.DoesNotContain("ВОЗВРАТ В ИГРУ", output);
        // Each menu button opens its window; closing it and pressing Escape leaves no WindowCanvas
        // in the output.
        foreach (var (button, head) in new[] { ("saveButton", "headText: Сохранение игры"), ("loadButton", "headText: Загрузка игры"), ("settingsButton", "headText: Настройки") })
        {
            output = h.Run($"key Escape\npress {button}\nshow");
            Assert.Contains(head, output);
            output = h.Run("press closeButton\nkey Escape\nshow");
            Assert.DoesNotContain("WindowCanvas", output);
        }
        output = h.Run("key Escape\npress exitButton\nshow");
        Assert.Contains("Несохраненные данные будут утеряны", output);
        output = h.Run("press button1\nshow");
        Assert.Contains("[newgameButton] НОВАЯ ИГРА", output);
        Assert.DoesNotContain("WindowCanvas", output);
        // After the exit every entry in enemies compares equal to null.
        Assert.All(h.Game.enemies, e => Assert.True(e == null)); // the rivals are gone
        AssertClean(output);
        // a money pop-up still fading at the exit is gone from the next game's HUD
        output = h.Run(NewGame("Hopfen") + "call BreweryScreen.ShowInfoScreenClick 3\npress buybarleyButton\ncall BreweryScreen.ClosePanel\nkey Escape\npress exitButton\npress button1\nwait 1.1\n" + NewGame("Hopfen") + "show all");
        Assert.DoesNotContain("- $ 1.5", Last(output));
        // Exit on the main menu: no stays, yes quits
        output = h.Run("call MainMenuScreen.ExitGameClick\nshow\npress button2\nshow");
        Assert.Contains("txt: Выйти из игры?", output);
        Assert.False(h.Quit);
        h.Run("call MainMenuScreen.ExitGameClick\npress button1");
        Assert.True(h.Quit);
    }

    /// <summary>
    /// Packs the state a save must restore into one " | "-separated line, in this order: money,
    /// difficulty, day, week, month, hour, pubs, employees with xp, ready beer, malt counts, hop
    /// counts, recipes, boiler count and each rival's first pub name. Two equal snapshots mean a
    /// load brought all of these back. A rival with no pubs would make e.pubs[0] throw.
    /// </summary>
    static string State(Game g)
    {
        var p = g.player;
        return string.Join(" | ", p.money, g._easy, g.cur_day, g.cur_week, g.cur_month, g.cur_time,
            string.Join(",", p.pubs.Select(x => x.pub_name + "@" + x.district.district_name + ":" + x.popularity + ":" + x.beers_cur_month.Sum() + "/" + x.beers_old_month.Sum())),
            string.Join(",", p.employees.Select(e => e.emp_name + ":" + string.Join("/", e.xp))),
            string.Join(",", p.readybeer.Select(b => $"{b.beer_name}:{b.pints}:{b.quality}:{b.current_srok}")),
            string.Join(",", p.malt.Select(m => m.num)), string.Join(",", p.hop.Select(m => m.num)),
            string.Join(",", p.recipes.Select(r => $"{r.sort.sort_name}:{r.quality}")), p.boilers.Count, string.Join(",", g.enemies.Select(e => e.pubs[0].pub_name)));
    }

    [Fact]
    public void SavedGameLoadsBackAlsoAfterRestart()
    {
        var dir = NewDataDir();
        var h = new Runner(dir, 1);
        // a pub opened, malt and hops bought, some hours played, then saved in slot 1
        string output = h.Run(NewGame("Hopfen") + "click boduny_gran\npress newpubButton\ntype nameField Kneipe\npress yesButton\npress closeButton\npress closeButton\npress closeButton\n"
            + "call BreweryScreen.ShowInfoScreenClick 3\npress buybarleyButton\npress buybarleyButton\npress buycheaphopButton\npress closeButton\n"
            + "call ManagementScreen.ShowInfoScreenClick 2\npress HireButton\npress button1\ncall ManagementScreen.ClosePanel\n"
            + "call Game.SkipHour\ncall Game.SkipHour\ncall Game.SkipHour\n");
        // The pub ends up with 5 pints this month and 0 last month, so its field reads "5/0" and
        // the month sums are checked by the load.
        h.Game.player.pubs[0].beers_cur_month[1] = 5; // this month's pints of a sort, none last month
        output += h.Run("key Escape\npress saveButton\npress loadButtons1\npress yesButton\ntype nameField first\npress yesButton\nshow");
        Assert.Contains("[loadButtons1] first", output);
        string saved = State(h.Game);
        Assert.Contains("Kneipe", saved);
        Assert.Equal(2, h.Game.player.employees.Count); // the boss and one hired
        // Two barley purchases give malt counts "2,0,0,0,0", and one cheap hop purchase gives hop
        // counts "1,0,0".
        Assert.Contains(" | 2,0,0,0,0 | 1,0,0 | ", saved);
        // play on; loading in the game asks first: "no" leaves the windows and the clock working
        output += h.Run("key Escape\nkey Escape\ncall Game.SkipHour\ncall Game.SkipHour\nkey Escape\npress loadButton\npress loadButtons2\npress loadButtons1\nshow\n"
            + "press button2\nkey Escape\nkey Escape\nkey Space\nwait 1.1\nkey Space");
        Assert.Contains("Загрузить игру?", output);
        // The save was made at 11:00 and two skipped hours make 13; reaching 14 with no window
        // open shows the clock still runs after the load was refused.
        Assert.Equal((14, 0), (h.Game.cur_time, h.Game.active_canvas.Count));
        output += h.Run("key Escape\npress loadButton\npress loadButtons1\npress button1");
        AssertClean(output);
        Assert.Equal(saved, State(h.Game));

        // after a restart, from the main menu; an empty slot does nothing
        h = new Runner(dir, 1);
        // Pressing the empty slot 2 leaves the main menu in place; only the output after that
        // press is checked for the new-game button.
        output = h.Run("call MainMenuScreen.ShowLoadGameWindow\nshow\npress loadButtons2\nshow");
        Assert.Contains("[loadButtons1] first", output);
        Assert.Contains("[newgameButton]", output.Split("press loadButtons2")[1]);
        output += h.Run("press loadButtons1\nshow");
        AssertClean(output);
        // 8:00 plus the three skipped hours before the save gives 11:00.
        Assert.Contains("timeText: 11 : 00", output);
        Assert.Equal(saved, State(h.Game));

        // deleted: the label, the file and the settings
        output = h.Run("key Escape\npress loadButton\npress delButtons1\npress button2\npress delButtons1\npress button1\nshow");
        Assert.Contains("[loadButtons1] ---", output);
        Assert.False(File.Exists(Path.Combine(dir, "Save1.xml")));
        Assert.Equal("---", Setting(dir, "Save1_Name"));
    }

    [Fact]
    public void AutosaveAtTheStartOfAWeekLoadsFromItsSlot()
    {
        var dir = NewDataDir();
        var h = new Runner(dir, 1);
        // weekly in the settings (the scene's default is monthly: same rule, four times as long)
        string output = h.Run(NewGame("Hopfen") + "key Escape\npress settingsButton\npress autoperiodButton1\npress closeButton\nkey Escape\n" + Days(6) + "key Escape\npress loadButton\nshow");
        Assert.Contains("[autoloadButton] ---", output);
        // AutoLoad on the empty slot asks nothing; the seventh day then starts week 2, and the
        // autosave goes to slot 10 under the name AutoSave.
        output += h.Run("call LoadGameWindow.AutoLoad\nshow\npress closeButton\nkey Escape\n" + Days(1));
        Assert.DoesNotContain("Загрузить игру?", output); // the empty autosave slot is refused
        Assert.Equal("AutoSave", Setting(dir, "Save10_Name"));
        string saved = State(h.Game);
        // After seven days the snapshot reads day 1, week 2, month 1, 8:00.
        Assert.Contains(" | 1 | 2 | 1 | 8 | ", saved);
        h = new Runner(dir, 1);
        output += h.Run("call MainMenuScreen.ShowLoadGameWindow\nshow\ncall LoadGameWindow.AutoLoad");
        Assert.Contains("[autoloadButton] AutoSave", output);
        AssertClean(output);
        Assert.Equal(saved, State(h.Game));
    }
}
