/*
 * Activates ap and its children whenever any collider enters this trigger.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Darkness : MonoBehaviour
{
public GameObject ap;
public  virtual void OnTriggerEnter(Collider other)
{
ap.SetActiveRecursively(true);
}
}
