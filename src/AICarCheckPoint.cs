/*
 * Holds a car's ordered checkpoint transforms and resets the shared race progress when the object
 * starts. Start sets every checkpoint's material alpha to 0.2, then makes the first one fully
 * transparent to mark it as the next target. It also records the start position and zeroes the
 * static checkpoint index and lap count, which AICheckPoint triggers advance later.
 */
using System;

[Serializable]
public class AICarCheckPoint : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static int currentCheckPoint;

    [NonSerialized]
    public static int currentLap;

    [NonSerialized]
    public static UnityEngine.Vector3 startPos;

    public UnityEngine.Transform[] checkpointArray;

    public AICarCheckPoint()
    {
    }

    static AICarCheckPoint()
    {
    }

    public virtual void Start()
    {
        UnityEngine.Transform[] data = checkpointArray;
        for (int i = 0; i < data.Length; i++) {
            UnityEngine.Color color = data[i].GetComponent<UnityEngine.Renderer>().material.color;
            color.a = 0.2F;
            data[i].GetComponent<UnityEngine.Renderer>().material.color = color;
        }
        // This runs after the loop, so index 0 ends at alpha 0 while the rest stay at 0.2. It
        // needs at least one checkpoint.
        UnityEngine.Color firstColor = checkpointArray[0].GetComponent<UnityEngine.Renderer>().material.color;
        firstColor.a = 0;
        checkpointArray[0].GetComponent<UnityEngine.Renderer>().material.color = firstColor;
        startPos = transform.position;
        currentCheckPoint = 0;
        currentLap = 0;
    }

    public virtual void Main()
    {
    }
}
