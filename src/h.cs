/*
 * Caches its own Transform on Awake so other code can read myTransform.
 */
using UnityEngine;
using System;
[System.Serializable]
public class h : MonoBehaviour
{
public Transform myTransform;
public  virtual void Awake(){
myTransform = transform;
}
}
