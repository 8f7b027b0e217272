/*
 * Holds two Transform references, Roars and Target, as public serialized fields and has no
 * behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class jumproar : MonoBehaviour
{
	public Transform Roars;
	public Transform Target;
}
