/*
 * Keeps a creature running toward the player. It finds the Player-tagged object on Start. Then
 * each frame it forces the Animator into the Run state alone and turns the Transform toward the
 * player.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BigFootEnding : MonoBehaviour
{
public Animator animator;
public Transform target;
public int rotationSpeed;
public Transform myTransform;
public BigFootEnding(){
rotationSpeed = 3;
}
public  virtual void Awake()
{
myTransform = transform;
}
public  virtual void Start()
{
target = GameObject.FindWithTag ("Player").transform;
}
public  virtual void Update()
{
animator.SetBool ("Roar", false);
animator.SetBool ("Run", true);
animator.SetBool ("Walk", false);
animator.SetBool ("Eat", false);
// Slerp moves the rotation part of the way each frame. With rotationSpeed 3 at 60 fps, it covers
// about 5% of the remaining angle per frame.
myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target.position - myTransform.position), rotationSpeed * Time.deltaTime);
}
}
