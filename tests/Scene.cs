using System;
using System.Linq;
using UnityEngine;

/// <summary>The host's part in a test: objects assigned as the inspector would, and the player's clicks.</summary>
internal static class Scene
{
    public static readonly string[] Cars =
    {
        "PlayerCarPC", "Car111", "AIBlueCar", "Car123", "AIRedCar", "Charger", "AIYellowCar", "AIGreenCar", "Lambo", "AIPurpal"
    };

    /// <summary>A new object, named after the field, for each of the script's named fields.</summary>
    public static GameObject[] Assign(object script, params string[] fields) => fields.Select(field =>
    {
        GameObject obj = new GameObject(field);
        script.GetType().GetField(field).SetValue(script, obj);
        return obj;
    }).ToArray();

    /// <summary>A click at a screen point of an 800x600 screen, answered by one OnGUI pass.</summary>
    public static void Click(float x, float y, Action onGUI)
    {
        GUI.click = new Vector3(x, y, 0);
        onGUI();
        GUI.click = null;
    }

    public static T Gate<T>(string name) where T : Component, new()
    {
        GameObject gate = new GameObject(name);
        gate.AddComponent<Renderer>();
        return gate.AddComponent<T>();
    }

    /// <summary>Each gate's alpha: 0 for the marked one, 0.2 for the others.</summary>
    public static float[] Marked(int count, int marked) =>
        Enumerable.Range(0, count).Select(i => i == marked ? 0f : 0.2f).ToArray();

    public static float[] Alphas(Component[] gates) =>
        gates.Select(g => g.GetComponent<Renderer>().material.color.a).ToArray();
}
