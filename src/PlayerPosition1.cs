/*
 * Each frame, copies Point's y and z world coordinates onto myTransform and keeps its own x, so it
 * tracks Point only in the y-z plane.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PlayerPosition1 : MonoBehaviour
{
	public Transform myTransform;

	public Transform Point;

	public void Update()
	{
		// Vector3 is a struct, so each edited copy must be written back to position to take
		// effect.
		Vector3 position = myTransform.position;
		position.y = Point.position.y;
		myTransform.position = position;
		Vector3 position2 = myTransform.position;
		position2.z = Point.position.z;
		myTransform.position = position2;
	}
}
