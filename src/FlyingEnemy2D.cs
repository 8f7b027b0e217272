/*
 * Flying enemy that hops by adding jumpForce upward to its Rigidbody each time a switch cooldown
 * runs out. It damages Target by message within 1 unit on a separate attack cooldown and resets
 * once Target is beyond 30 units. EnemyFlyer2DStopper can disable this component, which stops all
 * of this.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class FlyingEnemy2D : MonoBehaviour
{
	public float SwitchTime;

	public float SwitchSpeed;

	public float jumpForce;

	public Transform Target;

	public Transform myTransform;

	public int theDamage;

	public float attackTime;

	public float attackWait;

	public float health;

	public Rigidbody[] rigidbodies;

	public Transform Spawn;

	public GameObject LeftSide;

	public GameObject RightSide;

	public FlyingEnemy2D()
	{
		SwitchSpeed = 15;
		jumpForce = 20;
		theDamage = 10;
		attackWait = 15;
		health = 100;
	}

	public virtual void Update()
	{
		float distance = Vector3.Distance(this.Target.transform.position, this.myTransform.transform.position);
		if (!(distance >= 1))
		{
			if (!(this.attackTime > 0))
			{
				this.Target.SendMessage("ApplyDammage", this.theDamage, SendMessageOptions.DontRequireReceiver);
				this.attackTime = 10;
			}
		}
		// Beyond 30 units the enemy is put back at Spawn, the right-side object is shown and the
		// left one hidden, and its bodies are frozen as kinematic. Under 30 units they simulate
		// again.
		if (!(distance <= 30))
		{
			this.RightSide.SetActive(true);
			this.LeftSide.SetActive(false);
			transform.position = this.Spawn.transform.position;
			foreach (Rigidbody body in this.rigidbodies)
			{
				body.isKinematic = true;
			}
		}
		if (!(distance >= 30))
		{
			foreach (Rigidbody body in this.rigidbodies)
			{
				body.isKinematic = false;
			}
		}
		if (!(this.SwitchTime > 0))
		{
			// With SwitchSpeed 15, the cooldown of 1 lasts about 0.067 s, so Fly fires roughly
			// fifteen times per second.
			this.Fly();
			this.SwitchTime = 1;
		}
		// The two timers run separately, and each is compared only against zero.
		this.SwitchTime -= Time.deltaTime * this.SwitchSpeed;
		this.attackTime -= Time.deltaTime * this.attackWait;
	}

	public virtual void Fly()
	{
		((Rigidbody)GetComponent(typeof(Rigidbody))).AddForce(Vector3.up * this.jumpForce);
	}

	public virtual void ApplyDamage(float dmg)
	{
		this.health -= dmg;
	}

	public virtual void Main()
	{
	}
}
