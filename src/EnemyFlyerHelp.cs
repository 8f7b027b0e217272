using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class EnemyFlyerHelp : MonoBehaviour
{
	public bool Hit;

	public GameObject Weapon01;

	public GameObject Weapon02;

	public Transform myTransform;

	public Transform LeftSide;

	public Transform RightSide;

	public EnemyFlyerHelp()
	{
	}

	public virtual void OnTriggerEnter(Collider coll)
	{
		bool @true = true;
		if (((Component)coll).gameObject.tag == "Wall")
		{
			this.Hit = true;
			if (this.Weapon01.active == @true)
			{
				this.Weapon01.SetActiveRecursively(false);
				this.Weapon02.SetActiveRecursively(true);
				((Component)this.myTransform).transform.rotation = ((Component)this.RightSide).transform.rotation;
			}
			else 
			{
				this.Weapon01.SetActiveRecursively(true);
				this.Weapon02.SetActiveRecursively(false);
				((Component)this.myTransform).transform.rotation = ((Component)this.LeftSide).transform.rotation;
			}
		}
	}

	public virtual void OnTriggerExit()
	{
		this.Hit = false;
	}

	public virtual void Main()
	{
	}
}
