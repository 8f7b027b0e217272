/*
 * Pushes the body straight up in world space with jumpForce each physics step.
 */
using UnityEngine;
public class RoundUp : MonoBehaviour
{
	public Transform myTransform;
	public float jumpForce = 40;
	public virtual void FixedUpdate()
	{
		GetComponent<Rigidbody2D>().AddForce(Vector3.up * jumpForce);
	}
}
