/*
 * Draws a full-screen background and a start button that loads the car-selection scene. The blank
 * skin is set on each OnGUI call before any control is drawn.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
    public Texture ButtonStart;

    public Texture ButtonMoreGame;

    public Texture ButtonExit;

    public Texture BackGroundTex;

    public GUISkin GUIBlankSkin;

    public virtual void OnGUI()
    {
        GUI.skin = GUIBlankSkin;
        GUI.DrawTexture(new Rect((float) 0, (float) 0, (float) Screen.width, (float) Screen.height), BackGroundTex);
        // The button's left edge sits at 0.5175 of the screen width, which is 517.5 on a
        // 1000-pixel screen.
        if (GUI.Button(new Rect(
                                      (float) Screen.width - (float) Screen.width * 0.4825f,
                                      (float) (Screen.height / 2) - (float) Screen.height * 0.075f,
                                      (float) Screen.width * 0.65f,
                                      (float) Screen.height * 0.17f), ButtonStart))
            Application.LoadLevel("MainCarSelection");
    }
}
