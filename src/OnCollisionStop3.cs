/*
 * A projectile that, on collision, freezes, pushes the Shooter body with 250 up and 250 along Z,
 * and removes itself 1.5 seconds later. Every frame it also destroys itself unless it is above
 * Shooter and at most 10 units higher.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnCollisionStop3 : MonoBehaviour {

	public OnCollisionStop3(){
			}
		public virtual IEnumerator OnCollisionEnter  ( Collision collision   ){
		
		GetComponent<Rigidbody>().isKinematic = true;
			var shooter = GameObject.Find("Shooter");
				shooter.GetComponent<Rigidbody>().AddForce(  0, 250, 250  );
				yield return new WaitForSeconds(1.5f);
				Destroy(gameObject);
		}
 	public virtual void Update () {
		
		var shooter = GameObject.Find("Shooter");
		// Example: with Shooter at y 2, this object survives only for y above 2 and up to 12.
		if( transform.position.y > shooter.transform.position.y  ){
		
		}else{
		
			Destroy (gameObject);
		}
		
		if( transform.position.y <= shooter.transform.position.y + 10  ){
		
		}else{
		
			Destroy (gameObject);
		}
		
	
	
	}
	
	
	
	public virtual void Main() {
		
	}

}
