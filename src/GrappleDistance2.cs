/*
 * Grapple controller that acts on the frame the left mouse button goes down over a collider tagged
 * Obstacle within 100 units. Then it turns on the DistanceJoint2D and pushes the Rigidbody2D
 * sideways and vertically. It picks the forces by comparing how far the cursor is on screen from
 * twelve markers (left, right, top and bottom at close, middle and far) and from the object
 * itself. It records each band chosen in the X and Y flags and enables the gun's Gun2D. Releasing
 * the button disables the joint and the gun and clears every flag.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class GrappleDistance2 : MonoBehaviour
{
	public Transform myTransform;

	public Transform gun;

	public Transform Thecamera;

	public float CloseXForce;

	public float MiddleXForce;

	public float FarXForce;

	public float CloseYForce;

	public float MiddleYForce;

	public float FarYForce;

	public Transform leftClose;

	public Transform leftMiddle;

	public Transform leftFar;

	public Transform rightClose;

	public Transform rightMiddle;

	public Transform rightFar;

	public Transform topClose;

	public Transform topMiddle;

	public Transform topFar;

	public Transform BottomClose;

	public Transform BottomMiddle;

	public Transform BottomFar;

	public bool XClose;

	public bool XMiddle;

	public bool XFar;

	public bool YClose;

	public bool YMiddle;

	public bool YFar;

	public GrappleDistance2()
	{
		CloseXForce = 40;
		MiddleXForce = 40;
		FarXForce = 40;
		CloseYForce = 40;
		MiddleYForce = 40;
		FarYForce = 40;
	}

	public virtual void Update()
	{
		// Each vector is the cursor minus a marker's screen position, and only its magnitude is
		// used. Input.mousePosition has z 0 while WorldToScreenPoint puts the marker's depth from
		// the camera in z, so each magnitude also includes that depth.
		Vector3 toLeftFar = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.leftFar.position);
		Vector3 toLeftMiddle = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.leftMiddle.position);
		Vector3 toLeftClose = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.leftClose.position);
		Vector3 toRightFar = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.rightFar.position);
		Vector3 toRightMiddle = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.rightMiddle.position);
		Vector3 toRightClose = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.rightClose.position);
		Vector3 toTopFar = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.topFar.position);
		Vector3 toTopMiddle = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.topMiddle.position);
		Vector3 toTopClose = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.topClose.position);
		Vector3 toBottomFar = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.BottomFar.position);
		Vector3 toBottomMiddle = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.BottomMiddle.position);
		Vector3 toBottomClose = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.BottomClose.position);
		// toSelf is used only by the close horizontal tests. A close push there needs the cursor
		// to be farther from the object than from that close marker.
		Vector3 toSelf = Input.mousePosition - ((Camera)this.Thecamera.GetComponent(typeof(Camera))).WorldToScreenPoint(this.myTransform.transform.position);
		RaycastHit hit = default(RaycastHit);
		// The ray comes from Camera.main, while the markers are projected through the Camera on
		// Thecamera. These are separate references.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Holding the button keeps this branch alive, but the forces and the joint are applied
		// only on the press frame, which is checked after the raycast.
		if (Input.GetKey(KeyCode.Mouse0))
		{
			// Physics.Raycast is the 3D query, so the Obstacle needs a 3D collider within 100
			// units along the ray.
			if (Physics.Raycast(ray, out hit, 100))
			{
				if (Input.GetKeyDown(KeyCode.Mouse0))
				{
					if (hit.collider.gameObject.tag == "Obstacle")
					{
						((DistanceJoint2D)this.myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = true;
						// Close left wins when the cursor is nearer the left close marker than
						// both the left middle and the right close markers. Example: self 150,
						// leftClose 40, leftMiddle 90 and rightClose 300 all pass, so CloseXForce
						// pushes left.
						if (!(toSelf.magnitude <= toLeftClose.magnitude) && toLeftClose.magnitude < toLeftMiddle.magnitude && toLeftClose.magnitude < toRightClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.left * this.CloseXForce);
							this.XClose = true;
						}
						// Close left and close right exclude each other, since each needs its own
						// close marker nearer than the other.
						if (!(toSelf.magnitude <= toRightClose.magnitude) && toRightClose.magnitude < toRightMiddle.magnitude && toRightClose.magnitude < toLeftClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.right * this.CloseXForce);
							this.XClose = true;
						}
						// A middle band needs its marker nearer than both the close and the far
						// marker on the same side, so it excludes that side's close and far bands.
						if (!(toLeftMiddle.magnitude >= toLeftFar.magnitude) && toLeftMiddle.magnitude < toLeftClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.left * this.MiddleXForce);
							this.XMiddle = true;
						}
						if (!(toRightMiddle.magnitude >= toRightFar.magnitude) && toRightMiddle.magnitude < toRightClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.right * this.MiddleXForce);
							this.XMiddle = true;
						}
						// Left and right are not tested against each other in the middle and far
						// bands, so both can pass and their forces add. Example: leftFar 50 <
						// leftMiddle 80 and rightFar 60 < rightMiddle 90 push both ways with equal
						// default forces, for a net of zero.
						if (!(toLeftFar.magnitude >= toLeftMiddle.magnitude))
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.left * this.FarXForce);
							this.XFar = true;
						}
						if (!(toRightFar.magnitude >= toRightMiddle.magnitude))
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.right * this.FarXForce);
							this.XFar = true;
						}
						// The vertical tests mirror the horizontal ones with the top and bottom
						// markers, but none of them uses toSelf.
						if (!(toTopClose.magnitude >= toTopMiddle.magnitude) && toTopClose.magnitude < toBottomClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.up * this.CloseYForce);
							this.YClose = true;
						}
						if (!(toBottomClose.magnitude >= toBottomMiddle.magnitude) && toBottomClose.magnitude < toTopClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.down * this.CloseYForce);
							this.YClose = true;
						}
						if (!(toTopMiddle.magnitude >= toTopFar.magnitude) && toTopMiddle.magnitude < toTopClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.up * this.MiddleYForce);
							this.YMiddle = true;
						}
						if (!(toBottomMiddle.magnitude >= toBottomFar.magnitude) && toBottomMiddle.magnitude < toBottomClose.magnitude)
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.down * this.MiddleYForce);
							this.YMiddle = true;
						}
						if (!(toTopFar.magnitude >= toTopMiddle.magnitude))
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.up * this.FarYForce);
							this.YFar = true;
						}
						if (!(toBottomFar.magnitude >= toBottomMiddle.magnitude))
						{
							((Rigidbody2D)this.myTransform.GetComponent(typeof(Rigidbody2D))).AddForce(Vector3.down * this.FarYForce);
							this.YFar = true;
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
			// This branch runs on every frame without the button. So the flags describe the last
			// press only while the button stays held.
			this.XClose = false;
			this.XMiddle = false;
			this.XFar = false;
			this.YClose = false;
			this.YMiddle = false;
			this.YFar = false;
		}
	}

	public virtual void Main()
	{
	}
}
