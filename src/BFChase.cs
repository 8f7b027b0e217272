/*
 * Each frame this enemy measures its distance to Target. Within 3 units, once attackTime has run
 * out, it sends ApplyDammage with theDamage to Target and resets attackTime to 10. At 50 units or
 * less the Animator gets Run on and Walk off, and beyond 50 the reverse. ApplyDamage lowers health
 * by the amount given.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class BFChase : MonoBehaviour
{
	public Animator animator;

	public Transform Target;

	public Transform myTransform;

	public RaycastHit hit;

	public int theDamage;

	public float attackTime;

	public float attackWait;

	public float health;

	public BFChase()
	{
		theDamage = 10;
		attackWait = 15;
		health = 100;
	}

	public virtual void Awake()
	{
		myTransform = transform;
	}

	public virtual void Update()
	{
		float distance = Vector3.Distance(this.Target.transform.position, this.myTransform.transform.position);
		if (!(distance >= 3))
		{
			if (!(this.attackTime > 0))
			{
				this.Target.SendMessage("ApplyDammage", this.theDamage, SendMessageOptions.DontRequireReceiver);
				this.attackTime = 10;
			}
		}
		if (!(distance > 50))
		{
			this.animator.SetBool("Run", true);
			this.animator.SetBool("Walk", false);
		}
		else 
		{
			if (!(distance <= 50))
			{
				this.animator.SetBool("Run", false);
				this.animator.SetBool("Walk", true);
			}
		}
		// At the default attackWait of 15, attackTime drops 15 per second, so after a reset to 10
		// the next hit comes about 0.67 seconds later.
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
