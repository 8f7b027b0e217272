/*
 * Shows or hides OBJ by its distance to the Player-tagged object. OBJ is hidden beyond 50 units
 * and shown within 40; Dist exposes the latest value.
 */
using UnityEngine;
using System;
[System.Serializable]
public class DistToShow : MonoBehaviour
{
public Transform myTransform;
public float Dist;
public GameObject OBJ;
public  virtual void Start()
{
myTransform = GameObject.FindWithTag ("Player").transform;
}
public  virtual void Update()
{
var distance = Vector3.Distance (OBJ.transform.position, myTransform.position);
Dist = distance;
// Between 40 and 50 neither branch runs, so OBJ keeps its last state. Small moves near one
// threshold therefore do not toggle it back and forth.
if (distance > 50.0f) {
OBJ.SetActive (false);
}
if (distance < 40.0f) {
OBJ.SetActive (true);
}
}
}
