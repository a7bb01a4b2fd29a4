/*
 * Runs the scene through Scene.Load and Scene.Screen and compares the printed line with the
 * expected one. Xunit builds a new SceneTests for each test, so the constructor deletes
 * PlayerPrefs.txt before every test and each one starts from the default level and best score
 * unless it writes the file itself.
 */
using System.IO;
using Xunit;

public class SceneTests
{
    public SceneTests()
    {
        File.Delete("PlayerPrefs.txt");
    }

    [Fact]
    public void openingShowsMenuWithSavedLevelAndBestScore()
    {
        Assert.Equal("menu Lvl. 1 Best: 0 | cannon -6", Scene.Screen(Scene.Load()));
        // Uses the stub's key=value lines. The next Load reads them, so the menu shows level 4 and
        // best score 37.
        File.WriteAllText("PlayerPrefs.txt", "LEVEL=4\nBEST_SCORE=37\n");
        Assert.Equal("menu Lvl. 4 Best: 37 | cannon -6", Scene.Screen(Scene.Load()));
    }

    [Fact]
    public void startShowsGameWithEmptyBarAndTellsGameManager()
    {
        File.WriteAllText("PlayerPrefs.txt", "LEVEL=4\n");
        UIManager ui = Scene.Load();
        ui.updateProgress(3);
        ui.startClicked();
        // With LEVEL 4 saved, the start and end texts read 4 and 5, and the bar stays empty even
        // though progress 3 was set before start. The timer text is empty, and the cannon sits at
        // -3.6 instead of -6.
        Assert.Equal("game score 0 4 ------ 5 timer  | cannon -3.6", Scene.Screen(ui));
        // Each Load makes a new GameManager whose Awake overwrites the static instance, so this
        // checks the one from this test.
        Assert.True(GameManager.instance.isPlaying);
    }

    [Fact]
    public void gameOverShowsEndAndRestartShowsMenu()
    {
        UIManager ui = Scene.Load();
        ui.startClicked();
        ui.gameOver();
        Assert.Equal("end | cannon -6", Scene.Screen(ui));
        ui.restartClicked();
        Assert.Equal("menu Lvl. 1 Best: 0 | cannon -6", Scene.Screen(ui));
        Assert.False(GameManager.instance.isPlaying);
    }

    [Fact]
    public void progressShowsStepsAndSixRaisesLevel()
    {
        UIManager ui = Scene.Load();
        ui.startClicked();
        ui.updateProgress(3);
        Assert.Contains(" ###--- ", Scene.Screen(ui));
        ui.updateProgress(0);
        Assert.Contains(" ------ ", Scene.Screen(ui));
        ui.updateProgress(6);
        Assert.Contains(" ###### ", Scene.Screen(ui));
        ui.updateProgress(7);
        // Starting from level 1, this expects progress 7 after 6 to leave LEVEL at 3.
        Assert.Equal(3, ui.LEVEL);
    }

    [Fact]
    public void timerShowsHoursFromOneHourAndHides()
    {
        UIManager ui = Scene.Load();
        ui.startClicked();
        // 125 seconds is 2 minutes and 5 seconds, shown as 02:05. 3725 seconds is 1 hour, 2
        // minutes and 5 seconds, so it gains an hours field: 01:02:05.
        ui.updateGameOverTimerText(125);
        Assert.EndsWith("timer 02:05 | cannon -3.6", Scene.Screen(ui));
        ui.updateGameOverTimerText(3725);
        Assert.EndsWith("timer 01:02:05 | cannon -3.6", Scene.Screen(ui));
        ui.hideGameOverTimerText();
        Assert.EndsWith("timer  | cannon -3.6", Scene.Screen(ui));
    }
}
