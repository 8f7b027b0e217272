/*
 * When any collider enters this trigger, deactivates the Darkness object together with all its
 * children.
 */
using UnityEngine;

[System.Serializable]
public class Keys : MonoBehaviour {

	public GameObject Darkness;
	
						
	
	public virtual void OnTriggerEnter (Collider other){
	Darkness.SetActiveRecursively(false);
		
		}
	
	public virtual void Main() {
		
	}

}
