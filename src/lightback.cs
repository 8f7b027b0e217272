/*
 * Whenever any collider enters this 3D trigger, five objects are switched on along with their
 * children, and CabinLight and Desk are switched off.
 */
using System;
using UnityEngine;

[Serializable]
public class lightback : MonoBehaviour
{

	public GameObject LightBack;
	public GameObject Flicker;
	public GameObject CabinLight;
	public GameObject Poster;
	public GameObject Desk;
	public GameObject DeskBlood;
	public GameObject BF;

	public void OnTriggerEnter (Collider other)
	{		
		BF.SetActiveRecursively (true);
		LightBack.SetActiveRecursively (true);
		Flicker.SetActiveRecursively (true);
		CabinLight.SetActiveRecursively (false);
		Poster.SetActiveRecursively (true);
		Desk.SetActiveRecursively (false);
		DeskBlood.SetActiveRecursively (true);

	}
}
