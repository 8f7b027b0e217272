/*
 * Swaps two objects with the "360_LB" button. While the button is held, Weapon02 is active and
 * Weapon01 is hidden; otherwise the reverse holds. The state is re-applied every frame.
 */
using UnityEngine;
using System;
[System.Serializable]
public class CameraLight : MonoBehaviour
{
public GameObject Weapon01;
public GameObject Weapon02;
public  virtual void Update()
{
if(Input.GetButton("360_LB"))
{
Weapon01.SetActiveRecursively(false);
Weapon02.SetActiveRecursively(true);}
else
{
Weapon01.SetActiveRecursively(true);
Weapon02.SetActiveRecursively(false);
}
}
}
