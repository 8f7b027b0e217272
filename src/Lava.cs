/*
 * When a collider tagged Player enters this trigger, sends ApplyDammage with theDamage, default
 * 10, to Target, ignoring a missing receiver; ApplyDamage lowers health, starting at 100, with no
 * floor.
 */
using System;
using UnityEngine;

[Serializable]
public class Lava : MonoBehaviour
{
    public float health;
    public int theDamage;
    public Transform Target;

    public Lava()
    {
        health = 100.00f;
        theDamage = 10;
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
            Target.SendMessage("ApplyDammage", theDamage, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void ApplyDamage(float dmg)
    {
        health -= dmg;
    }

    public virtual void Main()
    {
    }
}
