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
		SwitchSpeed = (float)15;
		jumpForce = (float)20;
		theDamage = (int)10;
		attackWait = (float)15;
		health = (float)100;
	}

	public virtual void Update()
	{
		float p = Vector3.Distance(((Component)this.Target).transform.position, ((Component)this.myTransform).transform.position);
		if (!(p >= (float)1))
		{
			if (!(((float)this.attackTime) > (float)0))
			{
				((Component)this.Target).SendMessage(@"ApplyDammage", (object)this.theDamage, SendMessageOptions.DontRequireReceiver);
				this.attackTime = (float)10;
			}
		}
		if (!(p <= (float)30))
		{
			this.RightSide.SetActive(true);
			this.LeftSide.SetActive(false);
			((Component)this).transform.position = ((Component)this.Spawn).transform.position;
			Rigidbody[] farBodies = this.rigidbodies;
			for (int i = 0; i < farBodies.Length; i++)
			{
				farBodies[i].isKinematic = true;
			}
		}
		if (!(p >= (float)30))
		{
			Rigidbody[] nearBodies = this.rigidbodies;
			for (int i = 0; i < nearBodies.Length; i++)
			{
				nearBodies[i].isKinematic = false;
			}
		}
		if (!(((float)this.SwitchTime) > (float)0))
		{
			this.Fly();
			this.SwitchTime = (float)1;
		}
		this.SwitchTime -= (float)(Time.deltaTime * this.SwitchSpeed);
		this.attackTime -= (float)(Time.deltaTime * this.attackWait);
	}

	public virtual void Fly()
	{
		((Rigidbody)((Component)this).GetComponent(typeof(Rigidbody))).AddForce((Vector3.up * this.jumpForce));
	}

	public virtual void ApplyDamage(float dmg)
	{
		this.health -= dmg;
	}

	public virtual void Main()
	{
	}
}
