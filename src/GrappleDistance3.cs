/*
 * Grapple controller that acts on the frame the left mouse button goes down over a collider tagged
 * Obstacle. It enables the DistanceJoint2D and the gun's Gun2D and turns myTransform toward the
 * nearer side marker. It sets Center when the cursor is nearer the object than both markers. On
 * release it disables the joint and the gun and calls Boost, which spends Center as one upward
 * push.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class GrappleDistance3 : MonoBehaviour
{
	public Transform myTransform;

	public Transform gun;

	public Transform Thecamera;

	public float jumpForce;

	public float sideForce;

	public bool Center;

	public bool Left;

	public bool Right;

	public bool Pressed;

	public Transform leftSide;

	public Transform rightSide;

	public GrappleDistance3()
	{
		jumpForce = 40;
		sideForce = 40;
	}

	public virtual void Update()
	{
		Vector3 toCenter = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.myTransform.position);
		Vector3 toLeft = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.leftSide.position);
		Vector3 toRight = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.rightSide.position);
		RaycastHit hit = default(RaycastHit);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetKey(KeyCode.Mouse0))
		{
			if (Physics.Raycast(ray, out hit, 100))
			{
				if (Input.GetKeyDown(KeyCode.Mouse0))
				{
					if (hit.collider.gameObject.tag == "Obstacle")
					{
						((DistanceJoint2D)this.myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = true;
						// Once Center is set, later presses stop turning the object until Boost
						// clears it on release.
						if (!Center)
						{
							// Example: toLeft 300 and toRight 150 give the right-side rotation.
							// With toRight 250 instead, the cap of 200 blocks the turn.
							if (toLeft.magnitude > toRight.magnitude && toRight.magnitude <= 200)
							{
								this.myTransform.transform.rotation = this.rightSide.transform.rotation;
							}
						}
						if (!Center)
						{
							if (toLeft.magnitude < toRight.magnitude && toLeft.magnitude <= 200)
							{
								this.myTransform.transform.rotation = this.leftSide.transform.rotation;
							}
						}
						if (toLeft.magnitude > toCenter.magnitude && toRight.magnitude > toCenter.magnitude)
						{
							this.Center = true;
						}
						((Gun2D)this.gun.GetComponent(typeof(Gun2D))).enabled = true;
					}
				}
			}
		}
		else 
		{
			((Gun2D)this.gun.GetComponent(typeof(Gun2D))).enabled = false;
			((DistanceJoint2D)this.myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = false;
			this.Pressed = false;
			// Boost runs on every frame the button is up. Pressed is cleared just before the call,
			// so Boost's guard passes here.
			this.Boost();
		}
	}

	public virtual void Boost()
	{
		if (!this.Pressed)
		{
			// Each flag is cleared after its single push, so later release frames add no further
			// force.
			if (this.Center)
			{
				((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.up * this.jumpForce);
				this.Center = false;
			}
			if (this.Left)
			{
				((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.left * this.sideForce);
				this.Left = false;
			}
			if (this.Right)
			{
				((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.right * this.sideForce);
				this.Right = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
