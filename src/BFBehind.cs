/*
 * Looks up the Animator component on Start and holds a GameObject reference.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BFBehind : MonoBehaviour
{
public GameObject myTransform;
public  virtual void Start()
{
var component = GetComponent("Animator");
}
}
