/*
 * Parks an enemy when its target is far away and wakes it when the target comes close. Beyond 30
 * units, with the target over 15 units from Spawn, it disables both AI components, moves this
 * object to Spawn and freezes the rigidbodies. Under 30 units it re-enables them and unfreezes.
 */
using UnityEngine;
[System.Serializable]
public class SkullStop : MonoBehaviour {
	public Transform Target;
	public Transform myTransform;
	public Transform Spawn;
	public Rigidbody[] rigidbodies;
	public Transform SpawnRunner;

	public void  Update ()
	{
		float distance = Vector3.Distance(Target.position, myTransform.position);
		float distance2 = Vector3.Distance(Target.position, Spawn.position);
		if (distance > 30 && distance2 > 15) {
			SpawnRunner.GetComponent<Enemy2DWall> ().enabled = false;
			myTransform.GetComponent<Enemy2DD> ().enabled = false;
			transform.position = Spawn.transform.position;
			foreach (var rigidbody in rigidbodies) { //freezes all physics objects
					rigidbody.isKinematic = true;
				}
		}
		// At exactly 30 units neither branch runs, so the current state is left as it is.
		if (distance < 30) {
						SpawnRunner.GetComponent<Enemy2DWall> ().enabled = true;
						myTransform.GetComponent<Enemy2DD> ().enabled = true;
						foreach (var rigidbody in rigidbodies) { //unfreezes all physics objects
							rigidbody.isKinematic = false;
					}
			}
	}
}
