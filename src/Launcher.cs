/*
 * Holds inspector-set references, timing values and flags with no behavior of its own; the
 * constructor only gives SwitchSpeed a default of 15.
 */
using System;
using UnityEngine;

[Serializable]
public class Launcher : MonoBehaviour
{
    public Transform myTransform;
    public float SwitchTime;
    public float SwitchSpeed;

    public bool Jet;
    public GameObject JetPack;
    public GameObject JetPackIcon;
    public GameObject Gun;
    public GameObject Hook;
    public Rigidbody2D[] rigidbodies;
    public bool Stop;

    public Launcher()
    {
        SwitchSpeed = 15;
    }

    public virtual void Main()
    {
    }
}
