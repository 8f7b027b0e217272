using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class GrappleDistance : MonoBehaviour
{
	public Transform myTransform;

	public Transform gun;

	public bool TooFar;

	public bool OnTheSide;

	public Transform Thecamera;

	public float jumpForce;

	public float sideForce;

	public float boostForce;

	public Transform leftSide;

	public Transform rightSide;

	public GrappleDistance()
	{
		jumpForce = (float)40;
		sideForce = (float)40;
		boostForce = (float)40;
	}

	public virtual void Main()
	{
	}
}
