/*
 * Moves a shared race-progress counter forward when an "AI"-tagged collider enters this
 * checkpoint, but only if this checkpoint is the one the counter expects next. The checkpoint list
 * and the static lap and index counters live on CarCheckPoint, reached through the car taken from
 * CameraControl in Start. Start must therefore run before any trigger. After each accepted hit the
 * markers are faded again and the label is rewritten.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CheckPoint : MonoBehaviour
{
    public Transform car;

    private GameObject mycar;

    public Text lapCheckPoint1;

    public virtual void Start()
    {
        mycar = CameraControl.mycar;
        // This replaces any car set in the Inspector, and every later lookup of the checkpoint
        // list goes through this transform.
        car = mycar.transform;
        Debug.Log(car);
        return;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("AI")) return;
        Debug.Log(transform + "TransForm");
        CarCheckPoint component = (CarCheckPoint) car.GetComponent(typeof (CarCheckPoint));
        Debug.Log(component.checkpointArray[CarCheckPoint.currentCheckPoint].transform);
        // A hit on any checkpoint other than the expected one is ignored, so the markers must be
        // crossed in list order.
        if (transform == ((CarCheckPoint) car.GetComponent(typeof (CarCheckPoint))).checkpointArray[CarCheckPoint.currentCheckPoint].transform)
        {
            if (CarCheckPoint.currentCheckPoint + 1 < ((CarCheckPoint) car.GetComponent(typeof (CarCheckPoint))).checkpointArray.Length)
            {
                // The lap is counted when checkpoint 0 is crossed. With three checkpoints, hits on
                // 0, 1 and 2 move the index to 1, then 2, then back to 0.
                if (CarCheckPoint.currentCheckPoint == 0)
                    ++CarCheckPoint.currentLap;
                ++CarCheckPoint.currentCheckPoint;
                Debug.Log(CarCheckPoint.currentCheckPoint);
            }
            else
                CarCheckPoint.currentCheckPoint = 0;
            VisulAid();

            // Index 0 here means the list has just wrapped, so the label shows fixed text instead
            // of 0.
            if (CarCheckPoint.currentCheckPoint == 0)
                lapCheckPoint1.text = "Checkpoint : 4 Lap : " + CarCheckPoint.currentLap;
            else
                lapCheckPoint1.text = "Checkpoint : " + CarCheckPoint.currentCheckPoint + " Lap : " + CarCheckPoint.currentLap;
        }
        return;
    }

    public virtual void VisulAid()
    {
        int i = 0;
        Transform[] checkpoints = ((CarCheckPoint) car.GetComponent(typeof (CarCheckPoint))).checkpointArray;
        for (int length = checkpoints.Length; i < length; ++i)
        {
            Color color = ((Renderer) checkpoints[i].GetComponent(typeof (Renderer))).material.color;
            // Every marker is first faded to alpha 0.2, and then the next expected one is made
            // fully transparent.
            color.a = 0.2f;
            ((Renderer) checkpoints[i].GetComponent(typeof (Renderer))).material.color = color;
        }

        Color current = ((Renderer) ((CarCheckPoint) car.GetComponent(typeof (CarCheckPoint)))
            .checkpointArray[CarCheckPoint.currentCheckPoint].GetComponent(typeof (Renderer))).material.color;
        current.a = 0f;
        ((Renderer) ((CarCheckPoint) car.GetComponent(typeof (CarCheckPoint)))
            .checkpointArray[CarCheckPoint.currentCheckPoint].GetComponent(typeof (Renderer))).material.color = current;
    }
}
