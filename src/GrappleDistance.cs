/*
 * Holds only settings for a grapple: marker transforms, two flags, and three forces that default
 * to 40. It has no per-frame logic. Enemy2DSlowDown enables it when Target is within 5 units.
 */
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
		jumpForce = 40;
		sideForce = 40;
		boostForce = 40;
	}

	public virtual void Main()
	{
	}
}
