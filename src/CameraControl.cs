/*
 * Picks the player's car from the saved "Car" preference, shows the matching one of ten car
 * objects and hides the other nine, then follows it as a damped chase camera. Start fills car and
 * the shared mycar. FixedUpdate turns the car's yaw and speed into a target yaw and a field of
 * view. LateUpdate eases the camera's yaw and height toward those targets, places it behind the
 * car and aims at it.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraControl : MonoBehaviour
{
	public Transform car;

	/// <summary>
	/// Horizontal gap, in world units, between the camera and the car along the eased yaw.
	/// </summary>
	public float distance;

	/// <summary>
	/// Added to the car's y to give the height the camera eases toward.
	/// </summary>
	public float height;

	/// <summary>
	/// Scales deltaTime into the per-frame yaw lerp factor: at 3 and a 0.02 s frame, each frame
	/// closes 6% of the remaining angle.
	/// </summary>
	public float rotationDamping;

	/// <summary>
	/// Same role for height: 2 × 0.02 s closes 4% of the remaining height gap per frame.
	/// </summary>
	public float heightDamping;

	/// <summary>
	/// Extra field-of-view degrees per unit of car speed: at 0.5, a speed of 20 widens 60 to 70.
	/// </summary>
	public float zoomRacio;

	public float DefaultFOV;

	/// <summary>
	/// Only y is used, as the target yaw that FixedUpdate writes and LateUpdate reads; it stays 0
	/// until the first FixedUpdate.
	/// </summary>
	private Vector3 rotationVector;

	public GameObject PlayerCarPC;

	public GameObject Car111;

	public GameObject AIBlueCar;

	public GameObject Car123;

	public GameObject AIRedCar;

	public GameObject Charger;

	public GameObject AIYellowCar;

	public GameObject AIGreenCar;

	public GameObject Lambo;

	public GameObject AIPurpal;

	/// <summary>
	/// Static and shared across instances: Start sets it to the chosen car object, and it keeps any
	/// earlier value if no name matches.
	/// </summary>
	[NonSerialized]
	public static GameObject mycar;

	/// <summary>
	/// Set true at the end of Start, whether or not a car name matched.
	/// </summary>
	[NonSerialized]
	public static bool check;

	/// <summary>
	/// Scene-saved values on the component replace these defaults.
	/// </summary>
	public CameraControl()
	{
		this.distance = 6.4f;
		this.height = 1.4f;
		this.rotationDamping = 3f;
		this.heightDamping = 2f;
		this.zoomRacio = 0.5f;
		this.DefaultFOV = 60;
	}

	/// <summary>
	/// Compares the saved "Car" string with each car object's name in turn. A match activates that
	/// car recursively, deactivates the other nine and points car and mycar at it. The branches are
	/// separate ifs, so with duplicate names the last match wins; with no match nothing is toggled
	/// and car keeps its Inspector value.
	/// </summary>
	public virtual void Start()
	{
		string carName = PlayerPrefs.GetString("Car");
		Debug.Log(carName);
		Debug.Log(this.PlayerCarPC.name);
		if (carName == this.PlayerCarPC.name)
		{
			this.PlayerCarPC.SetActiveRecursively(true);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.PlayerCarPC;
			this.car = this.PlayerCarPC.transform;
			Debug.Log(CameraControl.mycar);
		}
		if (carName == this.Car111.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(true);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.Car111;
			this.car = this.Car111.transform;
		}
		if (carName == this.AIBlueCar.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(true);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.AIBlueCar;
			this.car = this.AIBlueCar.transform;
		}
		if (carName == this.Car123.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(true);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.Car123;
			this.car = this.Car123.transform;
		}
		if (carName == this.AIRedCar.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(true);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.AIRedCar;
			this.car = this.AIRedCar.transform;
		}
		if (carName == this.Charger.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(true);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.Charger;
			this.car = this.Charger.transform;
		}
		if (carName == this.AIYellowCar.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(true);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.AIYellowCar;
			this.car = this.AIYellowCar.transform;
		}
		if (carName == this.AIGreenCar.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(true);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.AIGreenCar;
			this.car = this.AIGreenCar.transform;
		}
		if (carName == this.Lambo.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(true);
			this.AIPurpal.SetActiveRecursively(false);
			CameraControl.mycar = this.Lambo;
			this.car = this.Lambo.transform;
		}
		if (carName == this.AIPurpal.name)
		{
			this.PlayerCarPC.SetActiveRecursively(false);
			this.Car111.SetActiveRecursively(false);
			this.AIBlueCar.SetActiveRecursively(false);
			this.Car123.SetActiveRecursively(false);
			this.AIRedCar.SetActiveRecursively(false);
			this.Charger.SetActiveRecursively(false);
			this.AIYellowCar.SetActiveRecursively(false);
			this.AIGreenCar.SetActiveRecursively(false);
			this.Lambo.SetActiveRecursively(false);
			this.AIPurpal.SetActiveRecursively(true);
			CameraControl.mycar = this.AIPurpal;
			this.car = this.AIPurpal.transform;
		}
		Debug.Log(CameraControl.mycar);
		CameraControl.check = true;
	}

	/// <summary>
	/// Runs after the frame's updates, so the camera reads the car's position after it has moved
	/// this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		float wantedRotationAngle = this.rotationVector.y;
		float wantedHeight = this.car.position.y + this.height;
		float currentRotationAngle = base.transform.eulerAngles.y;
		float currentHeight = base.transform.position.y;
		// LerpAngle takes the short way round, so easing 350° toward 10° passes through 0° rather
		// than back through 180°.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		// Start at the car, then step back distance units opposite the yaw; y is overwritten next
		// with the eased height, so only x and z come from this offset.
		base.transform.position = this.car.position;
		base.transform.position -= rotation * Vector3.forward * this.distance;
		Vector3 position = base.transform.position;
		position.y = currentHeight;
		base.transform.position = position;
		// Aims at the car's pivot, so the camera pitches down by its height above it.
		base.transform.LookAt(this.car);
	}

	public virtual void FixedUpdate()
	{
		// Local z velocity at or above -0.5 counts as forward, so creeping backwards slower than
		// 0.5 units per second keeps the normal yaw.
		bool movingForward = this.car.InverseTransformDirection(((Rigidbody)this.car.GetComponent(typeof(Rigidbody))).velocity).z >= -0.5f;
		if (movingForward)
		{
			this.rotationVector.y = this.car.eulerAngles.y;
		}
		else
		{
			// When reversing, the target yaw turns 180°, so the camera swings round to the car's
			// front, which now trails the direction of travel.
			this.rotationVector.y = this.car.eulerAngles.y + 180;
		}
		// Field of view is set each physics step as DefaultFOV plus speed × zoomRacio.
		float magnitude = ((Rigidbody)this.car.GetComponent(typeof(Rigidbody))).velocity.magnitude;
		((Camera)base.GetComponent(typeof(Camera))).fieldOfView = this.DefaultFOV + magnitude * this.zoomRacio;
	}

	public virtual void Main()
	{
	}
}
