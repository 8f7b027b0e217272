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
        Rigidbody2D rigidbody = default(Rigidbody2D);
        int num = 0;
        Rigidbody2D[] array = rigidbodies;
        for (int length = array.Length; num < length; num++)
        {
            array[num].AddForce(Vector3.up * jumpForce);
            ((Animation)GetComponent(typeof(Animation))).Play("JetPack");
        }
    }

    public virtual void Main()
    {
    }
}
