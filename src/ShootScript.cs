/*
 * While Fire1 is held, spawns a projectile copy at this transform each frame, moving along its
 * local forward axis at speed, and destroys it after 5 seconds.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ShootScript : MonoBehaviour
{
	public Rigidbody projectile;

	public int speed;

	public ShootScript()
	{
		// Default speed; a value saved on the component in the scene replaces it.
		speed = 10;
	}

	public void Update()
	{
		// GetButton is true on every frame the button is down, so a held button fires one
		// projectile per frame.
		if (Input.GetButton("Fire1"))
		{
			Rigidbody rigidbody = (Rigidbody)Object.Instantiate(projectile, transform.position, transform.rotation);
			// TransformDirection turns local (0, 0, speed) into world space; for a transform
			// turned 90 degrees about y, it gives (10, 0, 0).
			rigidbody.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
			Object.Destroy(rigidbody.gameObject, 5f);
		}
	}
}
