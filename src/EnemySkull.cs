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
		if (!(p <= (float)80))
		{
			Rigidbody[] farBodies = this.rigidbodies;
			for (int i = 0; i < farBodies.Length; i++)
			{
				farBodies[i].isKinematic = false;
			}
		}
		if (!(p >= (float)20))
		{
			Rigidbody[] nearBodies = this.rigidbodies;
			for (int i = 0; i < nearBodies.Length; i++)
			{
				nearBodies[i].isKinematic = true;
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
