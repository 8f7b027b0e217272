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
		jumpForce = (float)40;
		sideForce = (float)40;
	}

	public virtual void Update()
	{
		Vector3 toPlayer = (Vector3)(Input.mousePosition - ((Camera)((Component)this.Thecamera).GetComponent(typeof(Camera))).WorldToScreenPoint(this.myTransform.position));
		Vector3 toCenter = (Vector3)(Input.mousePosition - ((Camera)((Component)this.Thecamera).GetComponent(typeof(Camera))).WorldToScreenPoint(this.myTransform.position));
		Vector3 toLeft = (Vector3)(Input.mousePosition - ((Camera)((Component)this.Thecamera).GetComponent(typeof(Camera))).WorldToScreenPoint(this.leftSide.position));
		Vector3 toRight = (Vector3)(Input.mousePosition - ((Camera)((Component)this.Thecamera).GetComponent(typeof(Camera))).WorldToScreenPoint(this.rightSide.position));
		RaycastHit hit = default(RaycastHit);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetKey(KeyCode.Mouse0))
		{
			if (Physics.Raycast(ray, out hit, (float)100))
			{
				if (Input.GetKeyDown(KeyCode.Mouse0))
				{
					if (((Component)hit.collider).gameObject.tag == "Obstacle")
					{
						((DistanceJoint2D)((Component)this.myTransform).GetComponent(typeof(DistanceJoint2D))).enabled = true;
						if (!Center)
						{
							if (toLeft.magnitude > toRight.magnitude && toRight.magnitude <= (float)200)
							{
								((Component)this.myTransform).transform.rotation = ((Component)this.rightSide).transform.rotation;
							}
						}
						if (!Center)
						{
							if (toLeft.magnitude < toRight.magnitude && toLeft.magnitude <= (float)200)
							{
								((Component)this.myTransform).transform.rotation = ((Component)this.leftSide).transform.rotation;
							}
						}
						if (toLeft.magnitude > toCenter.magnitude && toRight.magnitude > toCenter.magnitude)
						{
							this.Center = true;
						}
						((Gun2D)((Component)this.gun).GetComponent(typeof(Gun2D))).enabled = true;
					}
				}
			}
		}
		else 
		{
			((Gun2D)((Component)this.gun).GetComponent(typeof(Gun2D))).enabled = false;
			((DistanceJoint2D)((Component)this.myTransform).GetComponent(typeof(DistanceJoint2D))).enabled = false;
			this.Pressed = false;
			this.Boost();
		}
	}

	public virtual void Boost()
	{
		bool @true = true;
		if (!this.Pressed)
		{
			if (this.Center == @true)
			{
				((Rigidbody2D)((Component)this.myTransform).GetComponent(typeof(Rigidbody2D))).AddForce((Vector2)(Vector3.up * this.jumpForce));
				this.Center = false;
			}
			if (this.Left == @true)
			{
				((Rigidbody2D)((Component)this.myTransform).GetComponent(typeof(Rigidbody2D))).AddForce((Vector2)(Vector3.left * this.sideForce));
				this.Left = false;
			}
			if (this.Right == @true)
			{
				((Rigidbody2D)((Component)this.myTransform).GetComponent(typeof(Rigidbody2D))).AddForce((Vector2)(Vector3.right * this.sideForce));
				this.Right = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
