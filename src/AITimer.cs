/*
 * Counts elapsed time into the shared static minutes and seconds, adding time only while
 * AIfinished stays false.
 */
using System;
using UnityEngine;

[Serializable]
public class AITimer : MonoBehaviour
{
	public float pastTime;

	[NonSerialized]
	public static int minutes;

	[NonSerialized]
	public static int seconds;

	[NonSerialized]
	public static bool AIfinished;

	public virtual void Start()
	{
		AITimer.minutes = 0;
		AITimer.seconds = 0;
	}

	public virtual void Update()
	{
		if (!AITimer.AIfinished)
		{
			this.pastTime += Time.deltaTime;
		}
		// Rolls over just before 60, so seconds reads 0 to 59.
		if (this.pastTime > 59.9f)
		{
			AITimer.minutes++;
			this.pastTime = 0;
		}
		AITimer.seconds = (int)this.pastTime;
	}

	public virtual void Main()
	{
	}
}
