/*
 * Grapple on/off switch. Pressing the left mouse button over a collider tagged Obstacle within 100
 * units turns on the DistanceJoint2D and the gun's Gun2D, and any frame without the button turns
 * both off. Enemy2DSlowDown enables it when Target is beyond 5 units.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class GrappleTooFar : MonoBehaviour
{
	public Transform myTransform;

	public Transform gun;

	public GrappleTooFar()
	{
	}

	public virtual void Update()
	{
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
						((Gun2D)this.gun.GetComponent(typeof(Gun2D))).enabled = true;
					}
				}
			}
		}
		else 
		{
			((Gun2D)this.gun.GetComponent(typeof(Gun2D))).enabled = false;
			((DistanceJoint2D)this.myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
