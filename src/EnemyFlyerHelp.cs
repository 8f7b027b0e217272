/*
 * On entering a trigger tagged Wall, swaps which of the two weapon objects is active. It also
 * turns myTransform to match the rotation of RightSide or LeftSide. Hit marks the contact until
 * any trigger exit.
 */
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
		if (coll.gameObject.tag == "Wall")
		{
			this.Hit = true;
			// Whether Weapon01 is active decides the direction. If it is, it gives way to Weapon02
			// and the right-side rotation; otherwise Weapon01 and the left side come back.
			if (this.Weapon01.active)
			{
				this.Weapon01.SetActiveRecursively(false);
				this.Weapon02.SetActiveRecursively(true);
				this.myTransform.transform.rotation = this.RightSide.transform.rotation;
			}
			else 
			{
				this.Weapon01.SetActiveRecursively(true);
				this.Weapon02.SetActiveRecursively(false);
				this.myTransform.transform.rotation = this.LeftSide.transform.rotation;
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
