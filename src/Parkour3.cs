/*
 * Each frame, four forward rays cast from the trigger objects decide between the walk clip, a kong
 * and a vault, and the chosen move lifts the transform. A hit on either top ray marks a wall,
 * cancels both moves and starts TopStop, which clears the wall flags 2.5 seconds later. A far top
 * hit also ends the frame before the bottom rays run. The bottom rays start a move only while "B"
 * is held and the matching wall flag is clear, and VaultRoutine or KongRoutine clears its flag
 * after 1 or 1.5 seconds so the walk clip resumes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Parkour3 : MonoBehaviour
{
	public bool isVaulting;

	public bool isKonging;

	/// <summary>
	/// farWallHit blocks a vault and nearWallHit blocks a kong until TopStop clears them.
	/// </summary>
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
		RaycastHit vaultHit = default(RaycastHit);
		RaycastHit kongHit = default(RaycastHit);
		RaycastHit wallHit = default(RaycastHit);
		// The walk clip plays only while neither move is active, so it does not replace the vault
		// or kong clip mid-move.
		if (!isKonging && !isVaulting)
		{
			((Animation)GetComponent(typeof(Animation))).Play("ParkourWalk");
		}
		if (Physics.Raycast(TriggerTop.transform.position, TriggerTop.transform.forward, out wallHit, 1.1f))
		{
			this.nearWallHit = true;
			isVaulting = false;
			isKonging = false;
			if (nearWallHit)
			{
				// A new TopStop starts on each frame this ray hits, and each one clears both flags
				// 2.5 seconds after its own start.
				StartCoroutine(TopStop());
			}
		}
		if (Physics.Raycast(TriggerTopFar.transform.position, TriggerTopFar.transform.forward, out wallHit, 1.1f))
		{
			farWallHit = true;
			isVaulting = false;
			isKonging = false;
			if (farWallHit)
			{
				StartCoroutine(TopStop());
			}
			// Returning here skips both bottom-ray checks for this frame.
			return;
		}
		// The isKonging check keeps a held button from restarting the kong on every frame.
		if (Physics.Raycast(TriggerBottomFar.transform.position, TriggerBottomFar.transform.forward, out kongHit, 1f) && !nearWallHit && !isKonging && Input.GetButton("B"))
		{
			isKonging = true;
			isVaulting = false;
			print("GOPARKOUR");
			if (isKonging)
			{
				StartCoroutine(KongRoutine());
				Vector3 position = transform.position;
				position.y += 1.9f;
				transform.position = position;
			}
		}
		// If both bottom rays hit in one frame, the kong block has already cleared isVaulting, so
		// the vault starts too and the two lifts add up to 1.9 + 1.3 = 3.2.
		if (Physics.Raycast(TriggerBottom.transform.position, TriggerBottom.transform.forward, out vaultHit, 1f) && !farWallHit && !isVaulting && Input.GetButton("B"))
		{
			isVaulting = true;
			isKonging = false;
			print("GOPARKOUR");
			if (isVaulting)
			{
				StartCoroutine(VaultRoutine());
				Vector3 position = transform.position;
				position.y += 1.3f;
				transform.position = position;
			}
		}
	}

	public System.Collections.IEnumerator VaultRoutine()
	{
		((Animation)GetComponent(typeof(Animation))).Play("ParkourVault");
		yield return new WaitForSeconds(1f);
		isVaulting = false;
	}

	public System.Collections.IEnumerator KongRoutine()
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
