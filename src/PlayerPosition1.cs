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
		float y = Point.position.y;
		Vector3 position = myTransform.position;
		position.y = y;
		myTransform.position = position;
		float z = Point.position.z;
		Vector3 position2 = myTransform.position;
		position2.z = z;
		myTransform.position = position2;
	}
}
