/*
 * Pushes the body toward its own local up with jumpForce each physics step.
 */
using UnityEngine;
public class RoundRight : MonoBehaviour
{
	public Transform myTransform;
	public float jumpForce = 40;
	public virtual void FixedUpdate()
	{
		GetComponent<Rigidbody2D>().AddRelativeForce(Vector3.up * jumpForce);
	}
}
