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
		SwitchSpeed = (float)15;
	}

	public virtual void Update()
	{
		bool @true = true;
		if (Roof == @true)
		{
			if (!(((float)this.SwitchTime) > (float)0))
			{
				((FlyingEnemy2D)((Component)this.Enemy).GetComponent(typeof(FlyingEnemy2D))).enabled = false;
				this.SwitchTime = (float)1;
			}
		}
		this.SwitchTime -= (float)(Time.deltaTime * this.SwitchSpeed);
	}

	public virtual void OnTriggerEnter(Collider coll)
	{
		if (((Component)coll).gameObject.tag == "Obstacle")
		{
			this.Roof = true;
		}
	}

	public virtual void OnTriggerExit()
	{
		this.Roof = false;
		((FlyingEnemy2D)((Component)this.Enemy).GetComponent(typeof(FlyingEnemy2D))).enabled = true;
	}

	public virtual void Main()
	{
	}
}
