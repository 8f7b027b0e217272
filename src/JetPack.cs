/*
 * Every frame pushes each listed Rigidbody2D upward with jumpForce, default 40, and plays the
 * JetPack clip; an empty array skips both.
 */
using System;
using UnityEngine;

[Serializable]
public class JetPack : MonoBehaviour
{
    public float jumpForce;
    public Rigidbody2D[] rigidbodies;

    public JetPack()
    {
        jumpForce = 40;
    }

    public virtual void Update()
    {
        foreach (Rigidbody2D body in rigidbodies)
        {
            body.AddForce(Vector3.up * jumpForce);
            ((Animation)GetComponent(typeof(Animation))).Play("JetPack");
        }
    }

    public virtual void Main()
    {
    }
}
