/*
 * When a Player-tagged collider enters this 2D trigger, it marks Hit and sends ApplyDammage with
 * theDamage to the object found by the Player tag. ApplyDamage lowers this wall's own health.
 */
using UnityEngine;
using System;
[System.Serializable]
public class WallSetup : MonoBehaviour
{
    public int theDamage;
    public float health;
	public bool Hit;
public WallSetup(){
theDamage = 10;
health = 100;
}
public  virtual void OnTriggerEnter2D(Collider2D coll){
var player = GameObject.FindGameObjectWithTag ("Player");
if (coll.gameObject.tag == "Player"){
// Hit is only ever set to true here and is never cleared.
Hit = true;
player.SendMessage ("ApplyDammage", theDamage, SendMessageOptions.DontRequireReceiver);
}
}
public  virtual void ApplyDamage(float dmg)
{
this.health -= dmg;
}
}
