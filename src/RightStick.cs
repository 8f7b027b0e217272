/*
 * Drives a 2D swing for the myTransform body. A left click on a "Point2"-tagged collider while
 * inside an "Obstacle" trigger turns on the DistanceJoint2D and the Rope and sets Center. Holding
 * the button turns on Gun2D and, in a short window after the click, picks RoundLeft or RoundRight
 * from the nearer markers and the sign of the velocity. Releasing clears the flags and turns off
 * the joint, the rope and both round components. The trigger callbacks set IN and Point, and they
 * toggle RoundUp for "TheRed".
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class RightStick : MonoBehaviour
{
	public Transform myTransform;

	/// <summary>
	/// Set while inside a "TheRed" trigger; together with UPZ2 and an upward speed above 25 it
	/// turns RoundUp off again.
	/// </summary>
	public bool UPZ;

	public bool UPZ2;

	public Transform Left;

	public Transform Right;

	public Transform Ups;

	public Transform Downs;

	public bool Lefts;

	public bool Rights;

	/// <summary>
	/// Ups2/Downs2 and Lefts2/Rights2 record which marker is nearer; Lefts/Rights and Up/Down
	/// record the sign of the velocity.
	/// </summary>
	public bool Ups2;

	public bool Downs2;

	public bool Lefts2;

	public bool Rights2;

	public bool Up;

	public bool Down;

	public bool Center;

	/// <summary>
	/// Set to 1 on each click and lowered by deltaTime × SwitchSpeed while held; the turn choice
	/// runs only while it is strictly between 0 and 0.1, which with a speed of 15 is a band about
	/// 0.007 seconds of holding wide, reached after about 0.06 seconds.
	/// </summary>
	public float SwitchTime;

	public float SwitchSpeed;

	public Transform Point;

	public float VelocityX;

	public float VelocityY;

	public float Force;

	public GameObject Rope;

	public bool IN;

	public Transform Hook;

	private Vector3 targetPosition;

	/// <summary>
	/// Sets the default speed of 15; a value saved on the component in the scene replaces it when
	/// Unity deserializes.
	/// </summary>
	public RightStick()
	{
		SwitchSpeed = 15f;
	}

	public void Update()
	{
		float leftDistance = Vector3.Distance(Left.position, myTransform.position);
		float rightDistance = Vector3.Distance(Right.position, myTransform.position);
		float upDistance = Vector3.Distance(Ups.position, myTransform.position);
		float downDistance = Vector3.Distance(Downs.position, myTransform.position);
		VelocityX = ((Rigidbody2D)myTransform.GetComponent(typeof(Rigidbody2D))).velocity.x;
		VelocityY = ((Rigidbody2D)myTransform.GetComponent(typeof(Rigidbody2D))).velocity.y;
		// Hook follows Point, which OnTriggerEnter reassigns to the last "Obstacle" trigger
		// entered.
		Hook.position = Point.position;
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			// Mouse rays are intersected with a plane facing along z through this object.
			Plane plane = new Plane(Vector3.forward, transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float enter = 0f;
			RaycastHit raycastHit = default(RaycastHit);
			SwitchTime = 1f;
			if (plane.Raycast(ray, out enter))
			{
				targetPosition = ray.GetPoint(enter);
			}
			// A click outside an "Obstacle" trigger (IN false) still sets UPZ2, but it does not
			// attach the joint or the rope.
			if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.collider.gameObject.tag == "Point2")
			{
				UPZ2 = true;
				if (IN)
				{
					((DistanceJoint2D)myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = true;
					Rope.SetActive(true);
					Center = true;
				}
			}
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			((Gun2D)myTransform.GetComponent(typeof(Gun2D))).enabled = true;
			SwitchTime -= Time.deltaTime * SwitchSpeed;
			if (Center && !(SwitchTime >= 0.1f) && !(SwitchTime <= 0f))
			{
				// When two distances or a velocity component are exactly equal, neither branch of
				// that pair runs and the flags from earlier frames stand.
				if (!(upDistance <= downDistance))
				{
					Downs2 = true;
					Ups2 = false;
				}
				if (!(upDistance >= downDistance))
				{
					Ups2 = true;
					Downs2 = false;
				}
				if (!(leftDistance <= rightDistance))
				{
					Rights2 = true;
					Lefts2 = false;
				}
				if (!(leftDistance >= rightDistance))
				{
					Lefts2 = true;
					Rights2 = false;
				}
				if (!(VelocityY >= 0f))
				{
					Down = true;
					Up = false;
				}
				if (!(VelocityY <= 0f))
				{
					Up = true;
					Down = false;
				}
				if (!(VelocityX <= 0f))
				{
					Rights = true;
					Lefts = false;
				}
				if (!(VelocityX >= 0f))
				{
					Lefts = true;
					Rights = false;
				}
				// Once set, each pair holds at most one true flag, and the sixteen checks below
				// cover every combination of the four pairs, so at most one of them matches; for
				// example, with the upper and left markers nearer while moving left and up,
				// RoundLeft is enabled.
				if (Ups2 && Lefts2 && Lefts && Up)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Downs2 && Lefts2 && Lefts && Down)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Ups2 && Rights2 && Rights && Up)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
				if (Downs2 && Rights2 && Rights && Down)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
				if (Downs2 && Rights2 && Lefts && Up)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Ups2 && Rights2 && Lefts && Down)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
				}
				if (Downs2 && Lefts2 && Rights && Up)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
				if (Ups2 && Lefts2 && Rights && Down)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
				}
				if (Ups2 && Rights2 && Lefts && Up)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Downs2 && Rights2 && Lefts && Down)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
				}
				if (Ups2 && Lefts2 && Rights && Up)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
				if (Downs2 && Lefts2 && Rights && Down)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
				}
				if (Downs2 && Lefts2 && Lefts && Up)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
				}
				if (Ups2 && Lefts2 && Lefts && Down)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Downs2 && Rights2 && Rights && Up)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
				}
				if (Ups2 && Rights2 && Rights && Down)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
			}
		}
		else
		{
			// Up and Down are not cleared here, so they keep their last value until the next swing
			// sets them.
			Center = false;
			Rope.SetActive(false);
			((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
			((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
			((DistanceJoint2D)myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = false;
			Lefts = false;
			Rights = false;
			Ups2 = false;
			Downs2 = false;
			Lefts2 = false;
			Rights2 = false;
			UPZ2 = false;
		}
		// While not swinging, Gun2D is off and the z component of the rotation quaternion is
		// zeroed each frame.
		if (!Center)
		{
			((Gun2D)myTransform.GetComponent(typeof(Gun2D))).enabled = false;
			Quaternion rotation = myTransform.rotation;
			rotation.z = 0;
			myTransform.rotation = rotation;
		}
		// Turns RoundUp off once a clicked swing inside "TheRed" rises faster than 25 units per
		// second.
		if (UPZ2 && UPZ && !(VelocityY <= 25f))
		{
			((RoundUp)myTransform.GetComponent(typeof(RoundUp))).enabled = false;
			UPZ = false;
			UPZ2 = false;
		}
	}

	public void OnTriggerEnter(Collider others)
	{
		if (others.tag == "Obstacle")
		{
			IN = true;
			// Point is left unchanged on exit, so Hook stays on the last obstacle entered.
			Point = others.transform;
		}
		if (others.tag == "TheRed")
		{
			UPZ = true;
			((RoundUp)myTransform.GetComponent(typeof(RoundUp))).enabled = true;
		}
	}

	public void OnTriggerExit(Collider others)
	{
		if (others.tag == "Obstacle")
		{
			IN = false;
		}
		if (others.tag == "TheRed")
		{
			UPZ = false;
			((RoundUp)myTransform.GetComponent(typeof(RoundUp))).enabled = false;
		}
	}
}
