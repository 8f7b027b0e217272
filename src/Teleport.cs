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
		
			if (Input.GetKey (KeyCode.Mouse0) == false && ((Component)coll).gameObject.tag == "Player") {

				Player.position = PointB.transform.position;
				float k;
				Vector2 l;
				float p;
				Vector2 r;
				if (!(PlayerSpeedY > 0)) {
					k = PlayerSpeedY * -1;
					l = ((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity;
					float w;
					l.y = w = k;
					Vector2 x;
					((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity = x = l;
				}


				if (!(PlayerSpeedX > 0)) {
					p = PlayerSpeedX * -1;
					r = ((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity;
					float y;
					r.x = y = p;
					Vector2 z;
					((Rigidbody2D)Player.GetComponent (typeof(Rigidbody2D))).velocity = z = r;
				}
			}

	}
}
