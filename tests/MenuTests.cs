using UnityEngine;
using Xunit;

// The scripts' statics and the engine stand-in's are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void MainMenuStartButtonLoadsCarSelection()
    {
        // On 800x600 the start button spans x 414 to 934 and y 255 to 357.
        Application.LoadLevel("MainMenu");
        MainMenu menu = new GameObject("menu").AddComponent<MainMenu>();
        (float x, float y, string level)[] clicks =
        {
            (414.5f, 255.5f, "MainCarSelection"), (933.5f, 356.5f, "MainCarSelection"),
            (413.5f, 300, "MainMenu"), (934.5f, 300, "MainMenu"), (600, 254.5f, "MainMenu"), (600, 357.5f, "MainMenu")
        };
        foreach ((float x, float y, string level) in clicks)
        {
            Application.LoadLevel("MainMenu");
            GUI.click = new Vector3(x, y, 0);
            menu.OnGUI();
            Assert.Equal(level, Application.loadedLevelName);
        }
        GUI.click = null;
    }
}
