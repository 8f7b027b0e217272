/*
 * Switches which grapple component on myTransform is active by its distance to Target. Beyond 5
 * units GrappleTooFar runs and GrappleDistance is off, and closer than 5 it is the reverse; close
 * records which case holds. Both components must exist on myTransform.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Enemy2DSlowDown : MonoBehaviour
{
	public Transform myTransform;

	public Transform Target;

	public bool close;

	public Enemy2DSlowDown()
	{
	}

	public virtual void Update()
	{
		float distance = Vector3.Distance(this.Target.position, this.myTransform.position);
		// At exactly 5 units neither branch runs, so the previous state stays.
		if (!(distance <= 5))
		{
			this.close = false;
			((GrappleTooFar)this.myTransform.GetComponent(typeof(GrappleTooFar))).enabled = true;
			((GrappleDistance)this.myTransform.GetComponent(typeof(GrappleDistance))).enabled = false;
		}
		if (!(distance >= 5))
		{
			this.close = true;
			((GrappleTooFar)this.myTransform.GetComponent(typeof(GrappleTooFar))).enabled = false;
			((GrappleDistance)this.myTransform.GetComponent(typeof(GrappleDistance))).enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
