/*
 * A simpler swing than RightStick. A left click on an "Obstacle"-tagged collider turns on the
 * DistanceJoint2D, stores that object as Point and sets Center. Holding the button enables
 * RoundLeft or RoundRight in a short window after the click, and releasing turns the joint and
 * both components off and clears the flags.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class RoundAbout : MonoBehaviour
{
	public Transform myTransform;

	public float jumpForce;

	public Transform Left;

	public Transform Right;

	public Transform Ups;

	public Transform Downs;

	public bool Lefts;

	public bool Rights;

	public bool Up;

	public bool Down;

	public bool Center;

	public float SwitchTime;

	public float SwitchSpeed;

	public Transform Point;

	public float VelocityX;

	public float VelocityY;

	private Vector3 targetPosition;

	/// <summary>
	/// Default values; values saved on the component in the scene replace them when Unity
	/// deserializes.
	/// </summary>
	public RoundAbout()
	{
		jumpForce = 40f;
		SwitchSpeed = 15f;
	}

	public void Update()
	{
		float leftDistance = Vector3.Distance(Left.position, myTransform.position);
		float rightDistance = Vector3.Distance(Right.position, myTransform.position);
		float upDistance = Vector3.Distance(Ups.position, myTransform.position);
		float downDistance = Vector3.Distance(Downs.position, myTransform.position);
		VelocityX = ((Rigidbody2D)GetComponent(typeof(Rigidbody2D))).velocity.x;
		VelocityY = ((Rigidbody2D)GetComponent(typeof(Rigidbody2D))).velocity.y;
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			Plane plane = new Plane(Vector3.forward, transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float enter = 0f;
			RaycastHit raycastHit = default(RaycastHit);
			SwitchTime = 1f;
			if (plane.Raycast(ray, out enter))
			{
				targetPosition = ray.GetPoint(enter);
			}
			// The ray reaches 100 units, and only an "Obstacle" tag starts a swing; clicking
			// anything else leaves Center false.
			if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.collider.gameObject.tag == "Obstacle")
			{
				((DistanceJoint2D)myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = true;
				Point = raycastHit.collider.gameObject.transform;
				Center = true;
			}
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			SwitchTime -= Time.deltaTime * SwitchSpeed;
			// With SwitchSpeed 15, SwitchTime falls from 1 to below 0.1 after about 0.06 seconds
			// of holding and stays in the window for about 0.007 seconds more.
			if (Center && !(SwitchTime >= 0.1f) && !(SwitchTime <= 0f))
			{
				if (!(upDistance <= downDistance))
				{
					Down = true;
					Up = false;
				}
				if (!(upDistance >= downDistance))
				{
					Up = true;
					Down = false;
				}
				// Equal distances leave the earlier flags in place.
				if (!(leftDistance <= rightDistance))
				{
					Rights = true;
					Lefts = false;
				}
				if (!(leftDistance >= rightDistance))
				{
					Lefts = true;
					Rights = false;
				}
				// Once Up or Down has been set, these four checks reduce to the horizontal flag:
				// Lefts enables RoundLeft and Rights enables RoundRight.
				if (Lefts && Up)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Lefts && Down)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (Rights && Up)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
				if (Rights && Down)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
			}
		}
		else
		{
			((DistanceJoint2D)myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = false;
			Lefts = false;
			Rights = false;
			Center = false;
			((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
			((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
		}
	}
}
