/*
 * Destroys its own GameObject one second after Awake runs; Update is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class removehitmark : MonoBehaviour
{

	public void Awake(){
		Destroy (gameObject, 1);
	}

	public void Update ()
	{

	}
}
