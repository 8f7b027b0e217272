/*
 * Each frame, copies Point's world position onto myTransform, so it follows Point exactly.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PlayerPosition : MonoBehaviour
{
	public Transform myTransform;

	public Transform Point;

	public void Update()
	{
		myTransform.position = Point.position;
	}
}
