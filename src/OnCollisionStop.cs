/*
 * On any collision this body becomes kinematic, moves the object named Shooter to one unit above
 * itself, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class OnCollisionStop : MonoBehaviour {

		public OnCollisionStop(){
			}
		public virtual void OnCollisionEnter  ( Collision collision   ){
		
		GetComponent<Rigidbody>().isKinematic = true;
		 var shoot = GameObject.Find("Shooter");
			// Lerp with t = 1 returns the end point, so Shooter moves there in one step.
			shoot.transform.position = Vector3.Lerp(shoot.transform.position, transform.position + new Vector3(0,1, 0), 1);
			Destroy(gameObject);
			
		}
	
	public virtual void Main() {
		
	}

}
