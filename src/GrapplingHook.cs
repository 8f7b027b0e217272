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
			plane = (Plane)new Plane((Vector3)Vector3.forward, (Vector3)((Component)this).transform.position);
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			distance = (float)0;
			hit = (RaycastHit)default(RaycastHit);
			if (plane.Raycast(ray, out distance))
			{
				Vector3 hitPoint = ray.GetPoint(distance);
				this.targetPosition = ray.GetPoint(distance);
			}
			if (Physics.Raycast(ray, out hit, (float)100))
			{
				if (((Component)hit.collider).gameObject.tag == "Obstacle")
				{
					((Component)this).transform.position = Vector3.Lerp(((Component)this).transform.position, this.targetPosition, (float)(Time.deltaTime * this.smooth));
				}
			}
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			if (hit.collider != null && ((Component)hit.collider).gameObject.tag == "Obstacle")
			{
				this.Hook = true;
				((LineRenderer)((Component)this.laser).GetComponent(typeof(LineRenderer))).enabled = true;
			}
		}
		else 
		{
			this.Hook = false;
			((LineRenderer)((Component)this.laser).GetComponent(typeof(LineRenderer))).enabled = false;
		}
		if (!this.Hook)
		{
			((Component)this).transform.position = ((Component)this.Spawn).transform.position;
		}
	}

	public virtual void Main()
	{
	}
}
