/*
 * Sets IN to true when a collider tagged Obstacle enters this 3D trigger, and nothing here resets
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerTest : MonoBehaviour
{

	public bool IN;

	public void OnTriggerEnter (Collider collider)
	{
		if (collider.tag == "Obstacle") {
			IN = true;
		}
	}
}
