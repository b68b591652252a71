/*
 * Resets the shared static checkpoint index, lap count and start position when the scene starts,
 * and makes every listed checkpoint mostly transparent.
 */
using System;
using UnityEngine;

[Serializable]
public class CarCheckPoint : MonoBehaviour
{
	[NonSerialized]
	public static int currentCheckPoint;

	[NonSerialized]
	public static int currentLap;

	[NonSerialized]
	public static Vector3 startPos;

	public Transform[] checkpointArray;

	public virtual void Start()
	{
		int i = 0;
		Transform[] checkpoints = this.checkpointArray;
		int count = checkpoints.Length;
		while (i < count)
		{
			// Reading material gives each renderer its own instance; alpha 0.2 shows only if its
			// shader uses alpha.
			Color color = ((Renderer)this.checkpointArray[i].GetComponent(typeof(Renderer))).material.color;
			color.a = 0.2f;
			((Renderer)this.checkpointArray[i].GetComponent(typeof(Renderer))).material.color = color;
			i++;
		}
		// Records where this object sits at scene start.
		CarCheckPoint.startPos = base.transform.position;
		CarCheckPoint.currentCheckPoint = 0;
		CarCheckPoint.currentLap = 0;
	}

	public virtual void Main()
	{
	}
}
