// The helpers the test files share: a fresh data folder, the settings file, a new game, hours, the last screen shown, the clean-output check.
using Xunit;

static class Play
{
    public static string NewDataDir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "brewer-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // The file as SaveLoadSystem.SaveSettings / LangMenu write it.
    public static string Settings(bool english, bool autopause = false, int autosave = 1, string volume = "0.5") =>
        $"<SaveSets><Sound_Volume>{volume}</Sound_Volume><Music_Volume>{volume}</Music_Volume>" +
        $"<_English>{(english ? 1 : 0)}</_English><_Russian>{(english ? 0 : 1)}</_Russian><_German>0</_German><_French>0</_French><_Spanish>0</_Spanish>" +
        $"<_AutoPause>{(autopause ? 1 : 0)}</_AutoPause><_Windowed>0</_Windowed><AutoSave_Period>{autosave}</AutoSave_Period><Width>1920</Width><Height>1080</Height>" +
        string.Concat(Enumerable.Range(1, 10).Select(i => $"<Save{i}_Name>---</Save{i}_Name>")) + "</SaveSets>";

    // New game of brewery `name` (easy, or normal), the welcome tip closed, the tutorial declined, the first task window closed: the map with no window open.
    public static string NewGame(string name, bool normal = false) =>
        $"call MainMenuScreen.ShowNewGameWindow\ntype field {name}\n{(normal ? "press normButton\n" : "")}press yesButton\npress closeButton\npress button2\npress closeButton\n";

    public static string Hours(int n) => string.Concat(Enumerable.Repeat("call Game.SkipHour\n", n));

    // The output after the last "show".
    public static string Last(string o) => o.Split("> show").Last();

    public static void AssertClean(string output)
    {
        Assert.DoesNotContain("ERROR.txt:", output);
        Assert.DoesNotContain("Exception:", output);
        Assert.DoesNotContain("error:", output);
    }
}
