/*
 * Each frame sets the LineRenderer to two local-space points and moves the second along the
 * object's local z axis to the first hit distance of an unlimited forward raycast, or to zero
 * length on a miss.
 */
using System;
using UnityEngine;

[Serializable]
public class HookLaser : MonoBehaviour
{
    public Transform gun;
    public virtual void Update()
    {
        LineRenderer lazzerLine = (LineRenderer)GetComponent(typeof(LineRenderer));
        lazzerLine.useWorldSpace = false;
        lazzerLine.SetVertexCount(2);
        RaycastHit hit;


        Physics.Raycast(transform.position, transform.forward, out hit);
        if (hit.collider)
            lazzerLine.SetPosition(1, new Vector3(0, 0, hit.distance));
        else
            lazzerLine.SetPosition(1, new Vector3(0, 0, 0));

    }

    public virtual void Main()
    {
    }
}
