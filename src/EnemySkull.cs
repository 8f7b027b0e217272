/*
 * Melee enemy that damages Target by message when within 1 unit, at most once per attack cooldown.
 * It switches its rigidbodies' physics by distance: kinematic under 20 units, simulated beyond 80.
 * ApplyDamage subtracts from health.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class EnemySkull : MonoBehaviour
{
	public Transform Target;

	public Transform myTransform;

	public int theDamage;

	public float attackTime;

	public float attackWait;

	public float health;

	public Rigidbody[] rigidbodies;

	public EnemySkull()
	{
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
				// attackTime drains at attackWait per second, so with the defaults a reset to 10
				// allows the next hit after about 0.67 s.
				this.attackTime = 10;
			}
		}
		if (!(distance <= 80))
		{
			foreach (Rigidbody body in this.rigidbodies)
			{
				body.isKinematic = false;
			}
		}
		// Between 20 and 80 units neither branch runs, and the bodies keep their last setting.
		if (!(distance >= 20))
		{
			foreach (Rigidbody body in this.rigidbodies)
			{
				body.isKinematic = true;
			}
		}
		this.attackTime -= Time.deltaTime * this.attackWait;
	}

	public virtual void ApplyDamage(float dmg)
	{
		this.health -= dmg;
	}

	public virtual void Main()
	{
	}
}
