/*
 * Asks Unity to destroy Start 15 seconds later, repeating that request every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TheBegin : MonoBehaviour
{

	public GameObject Start;

	public void Update ()
	{
		Destroy (Start, 15);
	}
}
