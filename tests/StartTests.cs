// J1: the game comes up on its main menu, in the language saved in SaveSettings.xml (the scene's default without one).
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)] // the engine stand-in is static

public class StartTests
{
    static string NewDataDir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "brewer-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // The file as SaveLoadSystem.SaveSettings / LangMenu write it.
    static string Settings(bool english) =>
        "<SaveSets><Sound_Volume>0.5</Sound_Volume><Music_Volume>0.5</Music_Volume>" +
        $"<_English>{(english ? 1 : 0)}</_English><_Russian>{(english ? 0 : 1)}</_Russian><_German>0</_German><_French>0</_French><_Spanish>0</_Spanish>" +
        "<_AutoPause>0</_AutoPause><_Windowed>0</_Windowed><AutoSave_Period>1</AutoSave_Period><Width>1920</Width><Height>1080</Height>" +
        string.Concat(Enumerable.Range(1, 10).Select(i => $"<Save{i}_Name>---</Save{i}_Name>")) + "</SaveSets>";

    static void AssertClean(string output)
    {
        Assert.DoesNotContain("ERROR.txt:", output);
        Assert.DoesNotContain("Exception:", output);
        Assert.DoesNotContain("error:", output);
    }

    [Fact]
    public void MainMenuInSavedEnglish()
    {
        var dir = NewDataDir();
        File.WriteAllText(Path.Combine(dir, "SaveSettings.xml"), Settings(english: true));
        string output = new Runner(dir, 1).Run("show");
        foreach (var label in new[] { "[newgameButton] NEW GAME", "[loadgameButton] LOAD GAME", "[settingsButton] SETTINGS", "[ExitButton] EXIT" })
            Assert.Contains(label, output);
        AssertClean(output);
    }

    [Fact]
    public void MainMenuInDefaultLanguageWithoutSettings()
    {
        var dir = NewDataDir();
        string output = new Runner(dir, 1).Run("show");
        foreach (var label in new[] { "[newgameButton] НОВАЯ ИГРА", "[loadgameButton] ЗАГРУЗИТЬ ИГРУ", "[settingsButton] НАСТРОЙКИ", "[ExitButton] ВЫХОД" })
            Assert.Contains(label, output);
        Assert.True(File.Exists(Path.Combine(dir, "ERROR.txt")));
        AssertClean(output);
    }
}
