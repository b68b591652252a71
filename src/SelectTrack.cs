/*
 * Lets the player page through four track objects, showing only the one at the current index, then
 * loads a scene for the chosen one. The next and previous handlers keep count between 0 and 3 and
 * toggle which road is visible. The select handler hides the choices, shows the loading overlay
 * and maps the selected road to its scene name.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SelectTrack : MonoBehaviour
{
	public GameObject Road1;
	public GameObject Road2;
	public GameObject Road3;
	public GameObject Road4;
	public Texture NextButton;
	public Texture PriviousButton;
	public Texture SelectButton;
	public GUISkin BlankGUI;
	public GameObject btnprev;
	public GameObject btnnext;
	public GameObject btnselect;
	public GameObject lblloading;
	public GameObject blackscreen;
	public GameObject[] Track;
	public int count;
	public virtual void Start()
	{
		Road1.SetActiveRecursively(true);
		Road2.SetActiveRecursively(false);
		Road3.SetActiveRecursively(false);
		Road4.SetActiveRecursively(false);
		// The array order sets each road's index, so Road1 at index 0 is the one Start shows.
		Track = ((GameObject[])(new Array(new object[] {
			Road1,
			Road2,
			Road3,
			Road4}).ToBuiltin(typeof(GameObject))));
	}
	public virtual void OnGUI()
	{
		GUI.skin = BlankGUI;
	}
	public virtual void nextclick()
	{
		count += 1;
		// Clamps at the last track: from 3, next gives 4, which is set back to 3.
		if (count == 4) count = 3;
		for(var i = 0; i < Track.Length; i += 1)
		{
			if (i == count) Track[i].SetActiveRecursively(true);
			else Track[i].SetActiveRecursively(false);
		}
	}
	public virtual void prevclick()
	{
		count -= 1;
		// Clamps at the first track, so prev at 0 stays at 0.
		if (count == -1) count = 0;
		for(var i = 0; i < Track.Length; i += 1)
		{
			if (i == count) Track[i].SetActiveRecursively(true);
			else Track[i].SetActiveRecursively(false);
		}
	}
	public virtual void selectclick()
	{
		Road1.SetActiveRecursively(false);
		Road2.SetActiveRecursively(false);
		Road3.SetActiveRecursively(false);
		Road4.SetActiveRecursively(false);
		btnnext.SetActiveRecursively(false);
		btnprev.SetActiveRecursively(false);
		btnselect.SetActiveRecursively(false);
		lblloading.SetActiveRecursively(true);
		blackscreen.SetActiveRecursively(true);
		// The overlay is switched on before the level load is requested.
		if(Track[count] == (Road1))
			Application.LoadLevel("TerrainWork");
		if(Track[count] == (Road2))
			Application.LoadLevel("Track2");
		if(Track[count] == (Road3))
			Application.LoadLevel("Car");
		if(Track[count] == (Road4))
			Application.LoadLevel("Track4");
	}
	public virtual void Main()
	{
	}
}
