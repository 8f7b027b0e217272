/*
 * Turns the Enemy transform 180 degrees when this trigger touches something tagged Wall or
 * Obstacle. A cooldown means repeated frames in contact turn it at most once per interval. Leaving
 * any trigger clears both flags.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Enemy2DWall : MonoBehaviour
{
	public bool Wallz;

	public bool Obstacle;

	public float SwitchTime;

	public float SwitchSpeed;

	public Transform Enemy;

	public Enemy2DWall()
	{
		SwitchSpeed = 15;
	}

	public virtual void Update()
	{
		if (Wallz)
		{
			if (!(this.SwitchTime > 0))
			{
				this.Enemy.transform.Rotate(0, 180, 0);
				this.SwitchTime = 1;
			}
		}
		// If both flags are set in the same frame, the first turn resets SwitchTime to 1, so this
		// second check does not turn it back.
		if (Obstacle)
		{
			if (!(this.SwitchTime > 0))
			{
				this.Enemy.transform.Rotate(0, 180, 0);
				this.SwitchTime = 1;
			}
		}
		this.SwitchTime -= Time.deltaTime * this.SwitchSpeed;
	}

	public virtual void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Wall")
		{
			this.Wallz = true;
		}
		if (coll.gameObject.tag == "Obstacle")
		{
			this.Obstacle = true;
		}
	}

	public virtual void OnTriggerExit()
	{
		this.Wallz = false;
		this.Obstacle = false;
	}

	public virtual void Main()
	{
	}
}
