using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Enemy2DD : MonoBehaviour
{
	public float speed;

	public Transform Target;

	public Transform myTransform;

	public bool grounded;

	private GameObject Enemy;

	public float SwitchTime;

	public float SwitchSpeed;

	public Enemy2DD()
	{
		SwitchSpeed = (float)15;
	}

	public virtual void Update()
	{
		bool @true = true;
		if (!(bool)grounded)
		{
			if (!(((float)this.SwitchTime) > (float)0))
			{
				((Component)this).transform.Rotate((float)0, (float)180, (float)0);
				this.SwitchTime = (float)1;
				((Component)this).transform.Translate((Vector3.back * this.speed));
			}
		}
		if (grounded == @true)
		{
			((Component)this).transform.Translate((Vector3.forward * this.speed));
		}
		this.SwitchTime -= (float)(Time.deltaTime * this.SwitchSpeed);
	}

	public virtual void OnCollisionStay(Collision collision)
	{
		ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			this.grounded = true;
		}
		if (collision.gameObject.tag == "Player")
		{
			((Component)this).transform.Rotate((float)0, (float)180, (float)0);
		}
	}

	public virtual void OnCollisionExit()
	{
		this.grounded = false;
	}

	public virtual void Main()
	{
	}
}
