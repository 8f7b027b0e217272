/*
 * Each frame rotates this object about the z axis so its local x axis points at Spawn, using Atan2
 * of the offset converted to degrees. For example, an offset of (1, 1) gives 45 degrees.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Gun2D : MonoBehaviour
{
	public Transform Spawn;

	public Gun2D()
	{
	}

	public virtual void Update()
	{
		Vector3 direction = this.Spawn.transform.position;
		direction -= transform.position;
		float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
	}

	public virtual void Main()
	{
	}
}
