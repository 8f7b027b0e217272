/*
 * Caches its own Transform on Awake and keeps damage, attack timing and health values. ApplyDamage
 * subtracts each incoming amount from health with no lower bound, so health can go below zero.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BigFoot : MonoBehaviour
{
public Animator animator;
public Transform Target;
public Transform myTransform;
public RaycastHit hit;
    public int theDamage;
public float attackTime;
public float attackWait;
public float health;
public BigFoot(){
theDamage = 10;
attackWait = 15;
health = 100;
}
public  virtual void Awake()
{
myTransform = transform;
}
public  virtual void ApplyDamage(float dmg)
{
this.health -= dmg;
}
}
