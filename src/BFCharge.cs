/*
 * Makes a creature attack its Target. Each frame it sets the Animator's Run flag. When Target is
 * under 3 units away and the attack timer has reached zero, it sends Target an ApplyDammage
 * message with theDamage and restarts the timer at 10. ApplyDamage lowers health.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BFCharge : MonoBehaviour
{
public Animator animator;
public Transform Target;
public Transform myTransform;
    public int theDamage;
public float attackTime;
public float attackWait;
public float health;
public BFCharge(){
theDamage = 10;
attackWait = 15;
health = 100;
}
public  virtual void Start()
{
this.animator = GetComponent("Animator") as Animator;
}
public  virtual void Update()
{
var distance = Vector3.Distance (Target.position, myTransform.position);
animator.SetBool ("Run", true);
if (distance < 3.0f) {
if (attackTime <= 0) {
// DontRequireReceiver stops Unity from logging an error when Target has no method with this name.
Target.SendMessage ("ApplyDammage", theDamage, SendMessageOptions.DontRequireReceiver);
attackTime = 10;
}
}
// The timer keeps falling every frame, in range or not, at attackWait per second. With the
// defaults of 10 and 15, a new hit becomes possible about every 0.67 s.
attackTime -= Time.deltaTime * attackWait;
}
public  virtual void ApplyDamage(float dmg)
{
this.health -= dmg;
}
public  virtual void SetRun(bool value)
{
animator.SetBool ("Run", value);
}
}
