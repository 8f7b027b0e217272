/*
 * Caches this object's own transform into Bushes on Awake, replacing any Bushes value set in the
 * Inspector.
 */
using UnityEngine;

[System.Serializable]
public class JumpBushes : MonoBehaviour {

	public Transform Bushes;
	public Transform Target;
	public virtual void Awake() {
		Bushes = gameObject.transform;
					
	}
	
	public virtual void Main() {
		
	}

}
