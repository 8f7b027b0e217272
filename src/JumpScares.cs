/*
 * Each frame measures the distance from Target to this object and sets the Animator's Run, Roar
 * and Eat bools from it; within 200 units all three are true and the object is scheduled for
 * destruction after 20 seconds.
 */
using UnityEngine;

[System.Serializable]
public class JumpScares : MonoBehaviour {

	public Transform myTransform;
	public Animator animator;
	public Transform Target;
	
	public virtual void Awake() {
		myTransform = gameObject.transform;
					
	}
	
	public virtual void Update() {
		float dist;
		
		dist = Vector3.Distance(Target.position, myTransform.position);

		if(dist < 200f ) {
			animator.SetBool("Run", true);
			animator.SetBool("Roar", true);
			animator.SetBool("Eat", true);
			Destroy(gameObject, 20);
		} 

		// At exactly 200 units neither branch runs, so the bools keep last frame's values.
		if(dist > 200f ) {
			animator.SetBool("Run", false);
			animator.SetBool("Eat", true);
			animator.SetBool("Roar", true);
		} 

	}
	
	public virtual void Main() {
		
	}

}
