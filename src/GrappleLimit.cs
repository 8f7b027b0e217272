/*
 * While the left mouse button is held, casts the cursor ray onto the plane through this object
 * that faces the z axis. It then eases the object toward that point by smooth times deltaTime each
 * frame.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class GrappleLimit : MonoBehaviour
{
	public int smooth;

	public Transform myTransform;

	private Vector3 targetPosition;

	public GrappleLimit()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Mouse0))
		{
			Plane plane = new Plane(Vector3.forward, transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float distance = 0;
			if (plane.Raycast(ray, out distance))
			{
				this.targetPosition = ray.GetPoint(distance);
			}
			// If the ray misses the plane, the object keeps easing toward the last stored point.
			transform.position = Vector3.Lerp(transform.position, this.targetPosition, Time.deltaTime * this.smooth);
		}
	}

	public virtual void Main()
	{
	}
}
