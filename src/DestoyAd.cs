/*
 * Destroys its own GameObject on the first frame after fireRate seconds have passed since Start.
 * fireRate defaults to one second.
 */
using UnityEngine;
using System;
[System.Serializable]
public class DestoyAd : MonoBehaviour
{
public GameObject projectile;
public int fireRate;
private float nextFire;
public DestoyAd(){
fireRate = 1;
}
public  virtual void Start()
{
// nextFire is an absolute game time, so the timer is not affected by frame rate.
nextFire = Time.time + fireRate;
}
public  virtual void Update()
{
if (Time.time > nextFire) {
UnityEngine.Object.Destroy(this.gameObject);
}
}
}
