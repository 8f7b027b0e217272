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
		Vector3 p = (Vector3)((Component)this.Spawn).transform.position;
		p -= (Vector3)((Component)this).transform.position;
		float q = (float)Mathf.Atan2(p.y, p.x) * 57.29578f;
		((Component)this).transform.rotation = (Quaternion)Quaternion.AngleAxis(q, Vector3.forward);
	}

	public virtual void Main()
	{
	}
}
