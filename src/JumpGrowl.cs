/*
 * Holds two Inspector-set transforms, Growl and Target; its Main method has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class JumpGrowl : MonoBehaviour {

	public Transform Growl;
	public Transform Target;
	
		
	
	
	public virtual void Main() {
		
	}

}
