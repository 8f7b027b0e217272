/*
 * Switches off the FlyingEnemy2D component on Enemy while this trigger is inside an object tagged
 * Obstacle. It switches it back on when any trigger contact ends.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class EnemyFlyer2DStopper : MonoBehaviour
{
	public bool Roof;

	public float SwitchTime;

	public float SwitchSpeed;

	public Transform Enemy;

	public EnemyFlyer2DStopper()
	{
		SwitchSpeed = 15;
	}

	public virtual void Update()
	{
		if (Roof)
		{
			// While Roof holds, disabling repeats each time the cooldown runs out; SwitchTime
			// drains at SwitchSpeed per second.
			if (!(this.SwitchTime > 0))
			{
				((FlyingEnemy2D)this.Enemy.GetComponent(typeof(FlyingEnemy2D))).enabled = false;
				this.SwitchTime = 1;
			}
		}
		this.SwitchTime -= Time.deltaTime * this.SwitchSpeed;
	}

	public virtual void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Obstacle")
		{
			this.Roof = true;
		}
	}

	public virtual void OnTriggerExit()
	{
		this.Roof = false;
		((FlyingEnemy2D)this.Enemy.GetComponent(typeof(FlyingEnemy2D))).enabled = true;
	}

	public virtual void Main()
	{
	}
}
