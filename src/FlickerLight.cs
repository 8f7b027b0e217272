/*
 * Main is an endless coroutine that yields a WaitForSeconds of flickerSpeed seconds on every pass.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FlickerLight : MonoBehaviour {

	public float flickerSpeed = 0.07f;
	private int randomizer;
	
	public virtual IEnumerator Main() {
		while(true){
			yield return new WaitForSeconds(flickerSpeed);
		}
	}

}
