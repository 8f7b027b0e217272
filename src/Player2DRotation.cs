/*
 * Each physics step yaws this object by x velocity times deltaTime times factor degrees, then
 * moves it forward by speed; velocity 5, deltaTime 0.02 and factor 120 give 12 degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class Player2DRotation : MonoBehaviour
{
    public int factor;
    public float speed;

    public Player2DRotation()
    {
        factor = 120;
    }

    public virtual void FixedUpdate()
    {
        float angle = ((Rigidbody2D)GetComponent(typeof(Rigidbody2D))).velocity.x * Time.deltaTime * factor;
        transform.Rotate(0, angle, 0);
        transform.Translate(Vector3.forward * speed);
    }

    public virtual void Main()
    {
    }
}
