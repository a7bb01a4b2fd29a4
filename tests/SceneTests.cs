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
    }
}
