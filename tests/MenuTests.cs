/*
 * Checks the menu scripts: each test loads a level to empty the scene, builds the objects a script
 * expects by hand, then clicks or calls its handlers and asserts on the loaded level, active
 * flags, PlayerPrefs and recorded sounds. A click is a pending GUI.click answered by one OnGUI
 * pass, and coroutines run to their end at once. Statics persist from test to test, so prefs are
 * set and counters read at the start of each check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts' statics and the engine stand-in's are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    /// <summary>
    /// Half-pixel points sit just inside or just outside each edge; Rect.Contains includes the left
    /// and top edges and excludes the right and bottom, so x 933.5 hits and 934.5 misses.
    /// </summary>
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
            // Reloading before each click resets the level name a hit changed; the menu survives
            // because the test holds it.
            Application.LoadLevel("MainMenu");
            GUI.click = new Vector3(x, y, 0);
            menu.OnGUI();
            Assert.Equal(level, Application.loadedLevelName);
        }
        // A missed click is not consumed, so the last one would linger into later tests.
        GUI.click = null;
    }

    [Fact]
    public void CarChoiceWrapsOverSixCarsAndSavesTheChosenName()
    {
        Application.LoadLevel("MainCarSelection");
        MainCarselection selection = new GameObject("CarSelection").AddComponent<MainCarselection>();
        GameObject[] cars = Scene.Assign(selection, Scene.Cars);
        selection.Start();
        Assert.Equal(new[] { "PlayerCarPC" }, cars.Where(c => c.activeSelf).Select(c => c.name));
        // Previous at the first car wraps to the sixth; next there wraps back.
        (float x, string active)[] presses = { (200, "Lambo"), (640, "PlayerCarPC"), (640, "Car111"), (640, "AIBlueCar") };
        foreach ((float x, string active) in presses)
        {
            Scene.Click(x, 285, selection.OnGUI);
            Assert.Equal(new[] { active }, cars.Where(c => c.activeSelf).Select(c => c.name));
        }
        Scene.Click(420, 555, selection.OnGUI);
        Assert.Equal("AIBlueCar", PlayerPrefs.GetString("Car"));
        Assert.Equal("selectTrack", Application.loadedLevelName);
    }

    /// <summary>
    /// Previous at Road1 and the fourth next, at Road4, both stay put, so the ends clamp instead of
    /// wrapping; the last previous leaves Road3 chosen.
    /// </summary>
    [Fact]
    public void TrackChoiceStopsAtBothEndsAndLoadsTheChosenTrack()
    {
        Application.LoadLevel("selectTrack");
        SelectTrack select = new GameObject("SelectTrack").AddComponent<SelectTrack>();
        GameObject[] roads = Scene.Assign(select, "Road1", "Road2", "Road3", "Road4");
        GameObject[] buttons = Scene.Assign(select, "btnprev", "btnnext", "btnselect");
        GameObject[] loading = Scene.Assign(select, "lblloading", "blackscreen");
        select.Start();
        select.prevclick();
        Assert.Equal(new[] { "Road1" }, roads.Where(r => r.activeSelf).Select(r => r.name));
        for (int i = 0; i < 4; i++)
            select.nextclick();
        Assert.Equal(new[] { "Road4" }, roads.Where(r => r.activeSelf).Select(r => r.name));
        select.prevclick();
        select.selectclick();
        Assert.All(roads.Concat(buttons), o => Assert.False(o.activeSelf));
        Assert.All(loading, o => Assert.True(o.activeSelf));
        Assert.Equal("Car", Application.loadedLevelName);
    }

    /// <summary>
    /// Loads a level first so Find sees only these objects; Start is left for each test to call.
    /// </summary>
    private static MenuScript2 SecondMenu()
    {
        Application.LoadLevel("menu");
        new GameObject("highscore").AddComponent<GUIText>();
        new GameObject("btnselectsound").AddComponent<AudioSource>();
        new GameObject("highcontainer");
        MenuScript2 menu = new GameObject("Menu").AddComponent<MenuScript2>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.cheersound = new AudioClip { name = "cheer" };
        Scene.Assign(menu, "loadingobj", "btnplay", "btnplaynight", "btnmoregames");
        return menu;
    }

    [Fact]
    public void SecondMenuShowsTheHighScoreAndCheersANewRecordOnce()
    {
        PlayerPrefs.SetInt("HighScore", 1500);
        PlayerPrefs.SetInt("IsHighScore", 1);
        MenuScript2 menu = SecondMenu();
        // Start runs twice yet the cheer plays once: the first call sets IsHighScore to 0, which
        // the second sees.
        menu.Start();
        menu.Start();
        Assert.Equal("1500", GameObject.Find("highscore").GetComponent<GUIText>().text);
        Assert.Equal(new[] { "PlayOneShot cheer" }, menu.GetComponent<AudioSource>().played);
        Assert.Equal(0, PlayerPrefs.GetInt("IsHighScore"));
    }

    [Fact]
    public void SecondMenuButtons()
    {
        MenuScript2 menu = SecondMenu();
        GameObject highcontainer = GameObject.Find("highcontainer");
        AudioSource selectSound = GameObject.Find("btnselectsound").GetComponent<AudioSource>();
        // The indicator count is static and grows from test to test, so only the increase is
        // checked.
        int indicators = Handheld.activityIndicatorStarts;
        menu.StartCoroutine(menu.play());
        Assert.Equal(new[] { "Play" }, selectSound.played);
        Assert.True(menu.loadingobj.activeSelf);
        Assert.All(new[] { menu.btnplay, menu.btnplaynight, menu.btnmoregames, highcontainer }, o => Assert.False(o.activeSelf));
        Assert.Equal(indicators + 1, Handheld.activityIndicatorStarts);
        Assert.Equal("farmsceneday", Application.loadedLevelName);

        // play loaded another level and emptied the scene, so each handler gets a freshly built
        // menu.
        menu = SecondMenu();
        menu.StartCoroutine(menu.playnight());
        Assert.Equal("farmscenedaynight", Application.loadedLevelName);

        menu = SecondMenu();
        menu.setting();
        Assert.Equal("finalsettings", Application.loadedLevelName);
        menu = SecondMenu();
        menu.quit();
        Assert.True(Application.quitCalled);
        menu.moregames();
        menu.rate();
        // The last two links opened are moregames' and then rate's.
        Assert.Contains("/developer?id=", Application.openedURLs[^2]);
        Assert.Contains("/details?id=", Application.openedURLs[^1]);
    }
}
