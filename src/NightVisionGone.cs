/*
 * When any collider enters this trigger, turns off GoodLuck, NightNight and Night with their
 * children and turns LightBack on, ending the night vision setup.
 */
using UnityEngine;

[System.Serializable]
public class NightVisionGone : MonoBehaviour {

	public GameObject GoodLuck;
	public GameObject NightNight;
	public GameObject LightBack;
	public GameObject Night;

	
						
	
	
	public virtual void OnTriggerEnter (Collider other){
		GoodLuck.SetActiveRecursively(false);
	NightNight.SetActiveRecursively(false);
	LightBack.SetActiveRecursively(true);
	Night.SetActiveRecursively(false);	
		}
	
	public virtual void Main() {
		
	}

}
