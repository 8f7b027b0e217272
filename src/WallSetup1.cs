/*
 * When a Grey-tagged collider enters this 2D trigger, it sends ApplyDammage with theDamage to
 * myTransform. myTransform must be assigned in the Inspector, since nothing here sets it.
 * ApplyDamage lowers health.
 */
using UnityEngine;
using System;
[System.Serializable]
public class WallSetup1 : MonoBehaviour
{
    public int theDamage;
    public float health;
	public Transform myTransform;
public bool Hit;
public WallSetup1(){
theDamage = 10;
health = 100;
}
public  virtual void OnTriggerEnter2D(Collider2D coll){
if (coll.gameObject.tag == "Grey"){
myTransform.SendMessage ("ApplyDammage", theDamage, SendMessageOptions.DontRequireReceiver);
}
}
public  virtual void ApplyDamage(float dmg)
{
this.health -= dmg;
}
}
