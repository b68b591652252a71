/*
 * Trigger on a checkpoint that advances the shared race progress when a collider tagged "Car"
 * enters it. It reads the checkpoint list from the AICarCheckPoint on the assigned car, and it
 * counts the hit only when this checkpoint is the one at the current static index. It then moves
 * the index forward, wrapping to 0 after the last checkpoint, and VisulAid makes only the new
 * target transparent. Start must run before any trigger, because it caches the car transform.
 */
using System;

[Serializable]
public class AICheckPoint : UnityEngine.MonoBehaviour
{
    private UnityEngine.Transform car;

    public UnityEngine.GameObject mycar;

    [NonSerialized]
    public static UnityEngine.GameObject myStopCar;

    public AICheckPoint()
    {
    }

    public virtual void Start()
    {
        car = mycar.transform;
        myStopCar = mycar;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (!other.CompareTag("Car")) return;
        if (transform == ((AICarCheckPoint)car.GetComponent(typeof(AICarCheckPoint))).checkpointArray[AICarCheckPoint.currentCheckPoint].transform) {
            if (AICarCheckPoint.currentCheckPoint + 1 < ((AICarCheckPoint)car.GetComponent(typeof(AICarCheckPoint))).checkpointArray.Length) {
                // With 3 checkpoints the index goes 0→1 and the lap count rises, then 1→2, then 2
                // wraps to 0. A lap is counted each time index 0 is passed.
                if (AICarCheckPoint.currentCheckPoint == 0) AICarCheckPoint.currentLap++;
                AICarCheckPoint.currentCheckPoint++;
            } else AICarCheckPoint.currentCheckPoint = 0;
            VisulAid();
        }
    }

    public virtual void VisulAid()
    {
        UnityEngine.Transform[] data = ((AICarCheckPoint)car.GetComponent(typeof(AICarCheckPoint))).checkpointArray;
        for (int i = 0; i < data.Length; i++) {
            UnityEngine.Color color = data[i].GetComponent<UnityEngine.Renderer>().material.color;
            color.a = 0.2F;
            data[i].GetComponent<UnityEngine.Renderer>().material.color = color;
        }
        UnityEngine.Transform current = ((AICarCheckPoint)car.GetComponent(typeof(AICarCheckPoint))).checkpointArray[AICarCheckPoint.currentCheckPoint];
        UnityEngine.Color currentColor = current.GetComponent<UnityEngine.Renderer>().material.color;
        currentColor.a = 0;
        current.GetComponent<UnityEngine.Renderer>().material.color = currentColor;
    }

    public virtual void Main()
    {
    }
}
