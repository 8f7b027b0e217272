/*
 * Fetches the creature's Animator on Start and offers setters for its Roar, Run and Eat bool
 * parameters, so other scripts can switch its animation states. ApplyDamage lowers health.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BFEatting : MonoBehaviour
{
public Animator animator;
public float SwitchTime;
public float SwitchSpeed;
public Transform Target;
public Transform myTransform;
    public int theDamage;
public float attackTime;
public float attackWait;
public float health;
public BFEatting(){
SwitchSpeed = 15;
theDamage = 10;
attackWait = 15;
health = 100;
}
public  virtual void Start()
{
// Every setter below uses this Animator, so none of them can be called before Start has run.
this.animator = GetComponent("Animator") as Animator;
}
public  virtual void ApplyDamage(float dmg)
{
this.health -= dmg;
}
public  virtual void SetRoar(bool value)
{
animator.SetBool ("Roar", value);
}
public  virtual void SetRun(bool value)
{
animator.SetBool ("Run", value);
}
public  virtual void SetEat(bool value)
{
animator.SetBool ("Eat", value);
}
}
