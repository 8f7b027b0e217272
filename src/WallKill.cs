/*
 * Ties a wall to its distance from Target. Within 2 units it sends Target an ApplyDammage message
 * every frame. Within 80 units it activates Wall, and beyond 80 it hides Wall.
 */
using UnityEngine;
using System;
[System.Serializable]
public class WallKill : MonoBehaviour
{
public Transform Target;
public Transform myTransform;
public int theDamage;
public float health;
public GameObject Wall;
    
public WallKill()
{
theDamage = 10;
health = 100;
}
public  virtual void Update()
{
var distance = Vector3.Distance (Target.position, myTransform.position);
if (distance < 2) {
Target.SendMessage ("ApplyDammage", theDamage, SendMessageOptions.DontRequireReceiver);
}
// At exactly 80 neither branch runs, so Wall keeps its current state.
if (distance < 80) {
Wall.SetActiveRecursively(true);
}
else if (distance > 80) {
Wall.SetActiveRecursively(false);
}
}
public  virtual void ApplyDamage(float dmg)
{
this.health -= dmg;
}
}
