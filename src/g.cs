using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class g : MonoBehaviour
{
	public Animator animator;

	public Transform Target;

	public Transform myTransform;

	public RaycastHit hit;

	public int theDamage;

	public float attackTime;

	public float attackWait;

	public float health;

	public g()
	{
		theDamage = (int)10;
		attackWait = (float)15;
		health = (float)100;
	}

	public virtual void Awake()
	{
		myTransform = transform;
	}

	public virtual void Update()
	{
		float d = Vector3.Distance(((Component)this.Target).transform.position, ((Component)this.myTransform).transform.position);
		if (!(d >= (float)3))
		{
			if (!(((float)this.attackTime) > (float)0))
			{
				((Component)this.Target).SendMessage(@"ApplyDammage", (object)this.theDamage, SendMessageOptions.DontRequireReceiver);
				this.attackTime = (float)10;
			}
		}
		if (!(d > (float)50))
		{
			this.animator.SetBool(@"Run", true);
			this.animator.SetBool(@"Walk", false);
		}
		else 
		{
			if (!(d <= (float)50))
			{
				this.animator.SetBool(@"Run", false);
				this.animator.SetBool(@"Walk", true);
			}
		}
		this.attackTime -= (float)(Time.deltaTime * this.attackWait);
	}

	public virtual void ApplyDamage(float dmg)
	{
		this.health -= dmg;
	}

	public virtual void Main()
	{
	}
}
