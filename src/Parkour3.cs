using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Parkour3 : MonoBehaviour
{
	public bool isVaulting;

	public bool isKonging;

	public bool farWallHit;

	public bool nearWallHit;

	public GameObject TriggerTop;

	public GameObject TriggerTopFar;

	public GameObject TriggerBottom;

	public GameObject TriggerBottomFar;

	public void Start()
	{
	}

	public void Update()
	{
		bool flag = true;
		RaycastHit raycastHit = default(RaycastHit);
		RaycastHit raycastHit2 = default(RaycastHit);
		RaycastHit raycastHit3 = default(RaycastHit);
		if (!isKonging && !isVaulting)
		{
			((Animation)GetComponent(typeof(Animation))).Play("ParkourWalk");
		}
		if (Physics.Raycast(TriggerTop.transform.position, TriggerTop.transform.forward, out raycastHit3, 1.1f))
		{
			this.nearWallHit = true;
			isVaulting = false;
			isKonging = false;
			if (!nearWallHit == !flag)
			{
				StartCoroutine(TopStop());
			}
		}
		if (Physics.Raycast(TriggerTopFar.transform.position, TriggerTopFar.transform.forward, out raycastHit3, 1.1f))
		{
			farWallHit = true;
			isVaulting = false;
			isKonging = false;
			if (!farWallHit == !flag)
			{
				StartCoroutine(TopStop());
			}
			return;
		}
		if (Physics.Raycast(TriggerBottomFar.transform.position, TriggerBottomFar.transform.forward, out raycastHit2, 1f) && !nearWallHit && !isKonging && Input.GetButton("B"))
		{
			isKonging = true;
			isVaulting = false;
			print("GOPARKOUR");
			if (!isKonging == !flag)
			{
				StartCoroutine(Parkour_2());
				float y = transform.position.y + 1.9f;
				Vector3 position = transform.position;
				position.y = y;
				transform.position = position;
			}
		}
		if (Physics.Raycast(TriggerBottom.transform.position, TriggerBottom.transform.forward, out raycastHit, 1f) && !farWallHit && !isVaulting && Input.GetButton("B"))
		{
			isVaulting = true;
			isKonging = false;
			print("GOPARKOUR");
			if (!isVaulting == !flag)
			{
				StartCoroutine(Parkour_1());
				float y2 = transform.position.y + 1.3f;
				Vector3 position2 = transform.position;
				position2.y = y2;
				transform.position = position2;
			}
		}
	}

	public System.Collections.IEnumerator Parkour_1()
	{
		((Animation)GetComponent(typeof(Animation))).Play("ParkourVault");
		yield return new WaitForSeconds(1f);
		isVaulting = false;
	}

	public System.Collections.IEnumerator Parkour_2()
	{
		((Animation)GetComponent(typeof(Animation))).Play("Kong");
		yield return new WaitForSeconds(1.5f);
		isKonging = false;
	}

	public System.Collections.IEnumerator TopStop()
	{
		yield return new WaitForSeconds(2.5f);
		farWallHit = false;
		nearWallHit = false;
	}
}
