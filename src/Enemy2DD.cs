/*
 * Drives a walking enemy. While any collision keeps it grounded, it moves forward by speed each
 * frame. When contact ends, it turns 180 degrees and steps back, at most once per cooldown.
 * Touching an object tagged Player also turns it around.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Enemy2DD : MonoBehaviour
{
	public float speed;

	public Transform Target;

	public Transform myTransform;

	public bool grounded;

	private GameObject Enemy;

	public float SwitchTime;

	public float SwitchSpeed;

	public Enemy2DD()
	{
		SwitchSpeed = 15;
	}

	public virtual void Update()
	{
		if (!grounded)
		{
			if (!(this.SwitchTime > 0))
			{
				transform.Rotate(0, 180, 0);
				this.SwitchTime = 1;
				transform.Translate(Vector3.back * this.speed);
			}
		}
		if (grounded)
		{
			transform.Translate(Vector3.forward * this.speed);
		}
		// The cooldown drains at SwitchSpeed per second, so with the default 15 a reset to 1 runs
		// out after about 0.067 s.
		this.SwitchTime -= Time.deltaTime * this.SwitchSpeed;
	}

	public virtual void OnCollisionStay(Collision collision)
	{
		ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			this.grounded = true;
		}
		if (collision.gameObject.tag == "Player")
		{
			transform.Rotate(0, 180, 0);
		}
	}

	public virtual void OnCollisionExit()
	{
		this.grounded = false;
	}

	public virtual void Main()
	{
	}
}
