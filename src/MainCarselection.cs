/*
 * Runs a car picker. Start shows only PlayerCarPC and builds a six-car cycle list. The previous
 * and next buttons step an index through that list with wraparound and show only the car at that
 * index. The select button stores the chosen car's field name in PlayerPrefs under "Car" and then
 * loads the track-selection scene. The list holds six of the ten car fields, and the other four
 * stay inactive from Start onward.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class MainCarselection : MonoBehaviour
{
    public GameObject PlayerCarPC;

    public GameObject AIBlueCar;

    public GameObject AIRedCar;

    public GameObject AIYellowCar;

    public GameObject AIGreenCar;

    public GameObject AIPurpal;

    public GameObject Car111;

    public GameObject Car123;

    public GameObject Charger;

    public GameObject Lambo;

    /// <summary>
    /// Start sets this cycle order. Its length of six must match the wrap limits used in OnGUI.
    /// </summary>
    public GameObject[] Car;

    public Texture PriviousButton;

    public Texture NextButton;

    public Texture SelectButton;

    public GUISkin BlankSkin;

    /// <summary>
    /// This is the index into Car. Its default of 0 matches PlayerCarPC being the only car active
    /// after Start.
    /// </summary>
    public int count;

    public virtual void Start()
    {
        PlayerCarPC.SetActiveRecursively(true);
        AIBlueCar.SetActiveRecursively(false);
        AIRedCar.SetActiveRecursively(false);
        AIYellowCar.SetActiveRecursively(false);
        AIGreenCar.SetActiveRecursively(false);
        AIPurpal.SetActiveRecursively(false);
        Car111.SetActiveRecursively(false);
        Car123.SetActiveRecursively(false);
        Charger.SetActiveRecursively(false);
        Lambo.SetActiveRecursively(false);
        // Builds a UnityScript Array from the six cars and converts it to a GameObject array,
        // keeping this order.
        Car = (GameObject[]) new Array(new object[6]
        {
            (object) PlayerCarPC,
            (object) Car111,
            (object) AIBlueCar,
            (object) AIRedCar,
            (object) AIYellowCar,
            (object) Lambo
        }).ToBuiltin(typeof (GameObject));
        return;
    }

    public virtual void OnGUI()
    {
        GUI.skin = BlankSkin;
        if (GUI.Button(
                new Rect(
                    (float) Screen.width - (float) Screen.width * 0.85f,
                    (float) (Screen.height / 2) - (float) Screen.height * 0.1f,
                    (float) Screen.width * 0.2f,
                    (float) Screen.height * 0.15f), PriviousButton))
        {
            // The index wraps below zero to the last slot, so pressing previous at 0 gives 5.
            if (--count == -1)
                count = 5;
            // Every car in the list is toggled, so only the car at count is left active.
            for (int i = 0; i < Car.Length; ++i)
                if (i == count)
                    Car[i].SetActiveRecursively(true);
                else
                    Car[i].SetActiveRecursively(false);
        }

        if (GUI.Button(
                new Rect(
                    (float) Screen.width - (float) Screen.width * 0.3f,
                    (float) (Screen.height / 2) - (float) Screen.height * 0.1f,
                    (float) Screen.width * 0.2f,
                    (float) Screen.height * 0.15f), NextButton))
        {
            // The index wraps past the last slot, so pressing next at 5 gives 0.
            if (++count == 6)
                count = 0;
            for (int i = 0; i < Car.Length; ++i)
                if (i == count)
                    Car[i].SetActiveRecursively(true);
                else
                    Car[i].SetActiveRecursively(false);
        }

        if (GUI.Button(
                new Rect(
                    (float) Screen.width - (float) Screen.width * 0.725f,
                    (float) Screen.height - (float) Screen.height * 0.15f,
                    (float) Screen.width * 0.5f,
                    (float) Screen.height * 0.15f), SelectButton))
        {
            // These checks are not exclusive. If two fields hold the same object, the last
            // matching check decides the stored name.
            if (Car[count] == PlayerCarPC)
                PlayerPrefs.SetString("Car", "PlayerCarPC");
            if (Car[count] == Car111)
                PlayerPrefs.SetString("Car", "Car111");
            if (Car[count] == AIBlueCar)
                PlayerPrefs.SetString("Car", "AIBlueCar");
            if (Car[count] == Car123)
                PlayerPrefs.SetString("Car", "Car123");
            if (Car[count] == AIRedCar)
                PlayerPrefs.SetString("Car", "AIRedCar");
            if (Car[count] == Charger)
                PlayerPrefs.SetString("Car", "Charger");
            if (Car[count] == AIYellowCar)
                PlayerPrefs.SetString("Car", "AIYellowCar");
            if (Car[count] == AIGreenCar)
                PlayerPrefs.SetString("Car", "AIGreenCar");
            if (Car[count] == Lambo)
                PlayerPrefs.SetString("Car", "Lambo");
            if (Car[count] == AIPurpal)
                PlayerPrefs.SetString("Car", "AIPurpal");
            // The choice is saved to PlayerPrefs before the scene change, so it persists after the
            // new scene loads.
            Application.LoadLevel("selectTrack");
        }
    }
}
