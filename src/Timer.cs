/*
 * Counts play time while isFinished is false and writes it as a zero-padded mm:ss string to a UI
 * text each frame. On-screen buttons return to the main page or restart the current scene. The
 * minute and second counters are static, so every instance shares them.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Timer : MonoBehaviour
{
	public float pastTime;
	public Text guiTime;
	[System.NonSerialized]
	public static int mins;
	[System.NonSerialized]
	public static int secs;
	public Texture back;
	[System.NonSerialized]
	public static bool isFinished = false;
	public GUISkin skin1;
	public Texture reload;
	public virtual void Start()
	{
		// These statics outlive a scene reload, so they are reset here.
		mins = 0;
		secs = 0;
		isFinished = false;
	}
	public virtual void Update()
	{
		if (!isFinished) pastTime += Time.deltaTime;
		// Starts a new minute once the seconds pass 59.9, and pastTime restarts at zero.
		if (pastTime > 59.9f)
		{
			mins++;
			pastTime = 0;
		}
		secs = (int)pastTime;
		if (mins < 10)
		{
			// For example, mins 3 and secs 7 give "03:07".
			if (secs < 10) guiTime.text = "0" + mins + ":0" + secs;
			else guiTime.text = "0" + mins + ":" + secs;
		}
		else
		{
			if (secs < 10) guiTime.text = mins + ":0" + secs;
			else guiTime.text = mins + ":" + secs;
		}
	}
	public virtual void OnGUI()
	{
		GUI.skin = skin1;
		// Both buttons sit at 5% of the screen height from the top, at 70% and 62% of the screen
		// width.
		if (GUI.Button(new Rect(Screen.width - Screen.width * 0.3f, Screen.height - Screen.height * 0.95f, 100, 100), back))
		{
			Application.LoadLevel("MainPage");
		}
		if (GUI.Button(new Rect(Screen.width - Screen.width * 0.38f, Screen.height - Screen.height * 0.95f, 100, 100), reload))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	public virtual void Main()
	{
	}
}
