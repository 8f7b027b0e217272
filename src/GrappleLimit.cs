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
			Plane plane = (Plane)new Plane((Vector3)Vector3.forward, (Vector3)((Component)this).transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float distance = (float)0;
			if (plane.Raycast(ray, out distance))
			{
				Vector3 hitPoint = ray.GetPoint(distance);
				this.targetPosition = ray.GetPoint(distance);
			}
			((Component)this).transform.position = Vector3.Lerp(((Component)this).transform.position, this.targetPosition, (float)(Time.deltaTime * this.smooth));
		}
	}

	public virtual void Main()
	{
	}
}
