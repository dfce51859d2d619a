// The game comes up on its main menu, in the language saved in SaveSettings.xml (the scene's default without one).
using Host;
using Xunit;
using static Play;

[assembly: CollectionBehavior(DisableTestParallelization = true)] // the engine stand-in is static

public class StartTests
{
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
