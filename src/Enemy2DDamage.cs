/*
 * Holds an enemy's health. On a 2D collision with an object tagged Player, it sends the player
 * found at Start a damage message carrying theDamage. ApplyDamage lowers health by the given
 * amount.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Enemy2DDamage : MonoBehaviour
{
	public float health;

	public int theDamage;

	public GameObject Target;

	public Enemy2DDamage()
	{
		health = 100;
		theDamage = 10;
	}

	public virtual void Start()
	{
		this.Target = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			this.Target.SendMessage("ApplyDammage", this.theDamage, SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void ApplyDamage(float dmg)
	{
		this.health -= dmg;
	}

	public virtual void Main()
	{
	}
}
