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
		SwitchSpeed = (float)15;
	}

	public virtual void Update()
	{
		bool @true = true;
		if (Wallz == @true)
		{
			if (!(((float)this.SwitchTime) > (float)0))
			{
				((Component)this.Enemy).transform.Rotate((float)0, (float)180, (float)0);
				this.SwitchTime = (float)1;
			}
		}
		if (Obstacle == @true)
		{
			if (!(((float)this.SwitchTime) > (float)0))
			{
				((Component)this.Enemy).transform.Rotate((float)0, (float)180, (float)0);
				this.SwitchTime = (float)1;
			}
		}
		this.SwitchTime -= (float)(Time.deltaTime * this.SwitchSpeed);
	}

	public virtual void OnTriggerEnter(Collider coll)
	{
		if (((Component)coll).gameObject.tag == "Wall")
		{
			this.Wallz = true;
		}
		if (((Component)coll).gameObject.tag == "Obstacle")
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
