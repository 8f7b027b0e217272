/*
 * While the left button is held over an Obstacle, moves the hook object toward the cursor's point
 * on its z plane. It shows the laser LineRenderer while hooked and snaps the hook back to Spawn
 * whenever Hook is false.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class GrapplingHook : MonoBehaviour
{
	public int smooth;

	public Transform Spawn;

	public Transform myTransform;

	public bool Hook;

	public Transform laser;

	public Transform Target;

	private Vector3 targetPosition;

	public GrapplingHook()
	{
	}

	public virtual void Update()
	{
		Plane plane;
		Ray ray;
		float distance;
		RaycastHit hit = default(RaycastHit);
		if (Input.GetKey(KeyCode.Mouse0))
		{
			plane = new Plane(Vector3.forward, transform.position);
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			distance = 0;
			if (plane.Raycast(ray, out distance))
			{
				this.targetPosition = ray.GetPoint(distance);
			}
			// Easing happens only when the 3D ray hits an Obstacle within 100 units, but
			// targetPosition is updated from the plane either way.
			if (Physics.Raycast(ray, out hit, 100))
			{
				if (hit.collider.gameObject.tag == "Obstacle")
				{
					transform.position = Vector3.Lerp(transform.position, this.targetPosition, Time.deltaTime * this.smooth);
				}
			}
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			// hit keeps its default, with a null collider, when the raycast misses, which is why
			// the null check comes first.
			if (hit.collider != null && hit.collider.gameObject.tag == "Obstacle")
			{
				this.Hook = true;
				((LineRenderer)this.laser.GetComponent(typeof(LineRenderer))).enabled = true;
			}
		}
		else 
		{
			this.Hook = false;
			((LineRenderer)this.laser.GetComponent(typeof(LineRenderer))).enabled = false;
		}
		// Holding the button over empty space leaves Hook at its earlier value, so the hook stays
		// out only if it was already hooked.
		if (!this.Hook)
		{
			transform.position = this.Spawn.transform.position;
		}
	}

	public virtual void Main()
	{
	}
}
