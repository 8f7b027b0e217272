/*
 * Caches its own Transform on Awake and holds a Target reference.
 */
using UnityEngine;
using System;
[System.Serializable]
public class DeerRun : MonoBehaviour
{
public Transform myTransform;
public Transform Target;
public  virtual void Awake()
{
myTransform = transform;
}
}
