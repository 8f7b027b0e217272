/*
 * Moves the object tagged Player to PointB when it enters this 2D trigger while the left mouse
 * button is not held. Update caches the player's transform and velocity every frame.
 * OnTriggerEnter2D uses those cached speeds rather than the velocity at the moment of contact.
 */
using System;
using UnityEngine;

[Serializable]
public class Teleport : MonoBehaviour
{

	public GameObject PointB;
	public Transform Player;

	public float PlayerSpeedX;
	public float PlayerSpeedY;





	public void Update ()
	{
		Player = GameObject.FindWithTag ("Player").transform;
		PlayerSpeedX = ((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity.x;
		PlayerSpeedY = ((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity.y;


	}

	public void OnTriggerEnter2D (Collider2D coll)
	{
		
			if (Input.GetKey (KeyCode.Mouse0) == false && coll.gameObject.tag == "Player") {

				Player.position = PointB.transform.position;
				// A cached speed that is zero or negative is flipped, so -4 becomes 4. A positive
				// speed leaves that component as it is.
				if (!(PlayerSpeedY > 0)) {
					Vector2 velocity = ((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity;
					velocity.y = PlayerSpeedY * -1;
					((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity = velocity;
				}


				if (!(PlayerSpeedX > 0)) {
					Vector2 velocity = ((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity;
					velocity.x = PlayerSpeedX * -1;
					((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity = velocity;
				}
			}

	}
}
