/*
 * Spins its object around the vertical axis on each physics step.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class RotateCar : MonoBehaviour
{
	public int a;
	public RotateCar()
	{
		a = (int)0.5f;
	}
	public virtual void Start()
	{
	}
	public virtual void FixedUpdate()
	{
		// The rate 2550 / 360 is about 7.08 degrees per second.
		transform.Rotate(0f, 2550 * Time.deltaTime / 360, 0f);
	}
	public virtual void Main()
	{
	}
}
