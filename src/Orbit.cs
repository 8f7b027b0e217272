/*
 * Each physics step turns this object by rotationSpeed × deltaTime degrees, around
 * rotateAroundObject on the rotationMask axis when set, otherwise about its own z axis.
 */
using UnityEngine;

[System.Serializable]
public class Orbit : MonoBehaviour {

	public Vector3 rotationMask ;
	public float rotationSpeed ;
	public Transform rotateAroundObject ;

	/// <summary>
	/// Defaults give a z-only mask and 5 degrees per second, which at Unity's default 0.02 s fixed
	/// step is 0.1 degree per step.
	/// </summary>
	public Orbit(){
		rotationMask.z = 1;
		rotationSpeed = 5f;
		}

	public virtual void FixedUpdate () {
		
		if(rotateAroundObject)
			transform.RotateAround(rotateAroundObject.transform.position, rotationMask, rotationSpeed * Time.deltaTime);
		else
			transform.Rotate(new Vector3(0,0,rotationMask.z * rotationSpeed * Time.deltaTime));	//if no rotation object is specified rotate around the z axis only
	}
	
	public virtual void Main() {
		
	}

}
