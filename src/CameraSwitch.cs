/*
 * Hides the Video object while the "360_LB" button is held and shows it again every frame once the
 * button is released.
 */
using UnityEngine;
using System;
[System.Serializable]
public class CameraSwitch : MonoBehaviour
{
public GameObject Video;
public float SwitchTime;
public float SwitchSpeed;
public CameraSwitch(){
SwitchSpeed = 15;
}
public  virtual void Update()
{
if(Input.GetButton("360_LB"))
{
// SwitchTime counts down only while the button is held. At 15 per second, a reset to 1 lasts about
// 0.07 s before the hide repeats.
if (SwitchTime <= 0.0f) {
Video.SetActiveRecursively(false);
SwitchTime = 1.0f;
}
SwitchTime -= Time.deltaTime * SwitchSpeed;
}
else
{
Video.SetActiveRecursively(true);
}
}
}
