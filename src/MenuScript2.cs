/*
 * Main menu that shows the stored high score, plays a cheer when a new high score is flagged, and
 * handles button actions. Start reads the "HighScore" and "IsHighScore" PlayerPrefs and clears the
 * flag after the cheer, so it plays only once. The two play coroutines sound a click, wait a
 * quarter second, and swap the menu buttons for the loading object. They then start a loader
 * coroutine that opens the day or day-night farm scene. The other methods open store pages, quit,
 * or load the settings scene.
 */
using System;
using System.Collections;

[Serializable]
public class MenuScript2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin myskin;

    public UnityEngine.GUISkin defskin;

    public int highscore = 0;

    public int ishighscore = 0;

    public UnityEngine.GameObject loadingobj;

    public UnityEngine.GameObject btnplay;

    public UnityEngine.GameObject btnplaynight;

    public UnityEngine.GameObject btnmoregames;

    public UnityEngine.GameObject loadingcontainerdisable;

    public UnityEngine.AudioClip cheersound;

    public MenuScript2()
    {
    }

    public virtual void Start()
    {
        highscore = UnityEngine.PlayerPrefs.GetInt("HighScore");
        // The scene must contain an object named "highscore" that has a GUIText; otherwise this
        // line throws.
        UnityEngine.GameObject.Find("highscore").GetComponent<UnityEngine.GUIText>().text = highscore.ToString();
        // GetInt returns 0 for a key that was never set, so a first launch shows a score of 0 and
        // plays no cheer.
        ishighscore = UnityEngine.PlayerPrefs.GetInt("IsHighScore");
        if (ishighscore == 1) {
            GetComponent<UnityEngine.AudioSource>().PlayOneShot(cheersound);
            ishighscore = 0;
            // Resetting the saved flag stops the cheer from playing again the next time the menu
            // loads.
            UnityEngine.PlayerPrefs.SetInt("IsHighScore", 0);
        }
        int totalscore = UnityEngine.PlayerPrefs.GetInt("TotalScore");
        ishighscore = UnityEngine.PlayerPrefs.GetInt("IsHighScore");
        if (ishighscore == 1) {
            GetComponent<UnityEngine.AudioSource>().Play();
            ishighscore = 0;
            UnityEngine.PlayerPrefs.SetInt("IsHighScore", 0);
        }
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator play()
    {
        UnityEngine.GameObject.Find("btnselectsound").GetComponent<UnityEngine.AudioSource>().Play();
        // The quarter-second wait lets the click sound start before the buttons are hidden.
        yield return new UnityEngine.WaitForSeconds(0.25F);
        loadingobj.SetActiveRecursively(true);
        btnplay.SetActiveRecursively(false);
        btnplaynight.SetActiveRecursively(false);
        btnmoregames.SetActiveRecursively(false);
        // GameObject.Find only returns active objects, so "highcontainer" must still be active
        // here. Once it is hidden, a later call would get null and throw.
        UnityEngine.GameObject.Find("highcontainer").SetActiveRecursively(false);
        StartCoroutine(LoadSelectLevel());
    }

    public virtual IEnumerator playnight()
    {
        UnityEngine.GameObject.Find("btnselectsound").GetComponent<UnityEngine.AudioSource>().Play();
        yield return new UnityEngine.WaitForSeconds(0.25F);
        loadingobj.SetActiveRecursively(true);
        btnplay.SetActiveRecursively(false);
        btnplaynight.SetActiveRecursively(false);
        btnmoregames.SetActiveRecursively(false);
        UnityEngine.GameObject.Find("highcontainer").SetActiveRecursively(false);
        StartCoroutine(LoadSelectLevelnight());
    }

    public virtual void moregames()
    {
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    public virtual void quit()
    {
        UnityEngine.GameObject.Find("btnselectsound").GetComponent<UnityEngine.AudioSource>().Play();
        UnityEngine.Application.Quit();
    }

    public virtual void setting()
    {
        UnityEngine.GameObject.Find("btnselectsound").GetComponent<UnityEngine.AudioSource>().Play();
        UnityEngine.Application.LoadLevel("finalsettings");
    }

    public virtual void rate()
    {
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    public virtual IEnumerator LoadSelectLevel()
    {
        UnityEngine.Handheld.StartActivityIndicator();
        // A zero-second wait yields once, so the platform activity indicator starts before the
        // blocking scene load.
        yield return new UnityEngine.WaitForSeconds(((float)0));
        UnityEngine.Application.LoadLevel("farmsceneday");
    }

    public virtual IEnumerator LoadSelectLevelnight()
    {
        UnityEngine.Handheld.StartActivityIndicator();
        yield return new UnityEngine.WaitForSeconds(((float)0));
        // Loads by scene name, so "farmscenedaynight" must be included in the build's scene list.
        UnityEngine.Application.LoadLevel("farmscenedaynight");
    }

    public virtual void Main()
    {
    }
}
