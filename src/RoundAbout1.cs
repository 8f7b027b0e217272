/*
 * Swings a 2D body around a rope anchor while the left mouse button is held. A mouse ray that hits
 * an object tagged Obstacle turns on the DistanceJoint2D and the rope, and sets Center. A ray that
 * hits TheRed turns on the RoundUp push. During a narrow timing window the code records which
 * reference transforms are nearest and which way the body moves, then leaves one of RoundLeft or
 * RoundRight on to push it. Releasing the button detaches the body, and RoundUp stops once upward
 * speed reaches 30.
 */
using UnityEngine;
public class RoundAbout1 : MonoBehaviour
{
	public Transform myTransform;
	public float jumpForce = 40;
	public bool UpThrusterEngaged;
	/// <summary>
	/// All four transforms are read every frame, so they must be assigned. Their distances to the
	/// player set the side and height flags.
	/// </summary>
	public Transform Left;
	public Transform Right;
	public Transform UpAnchor;
	public Transform Downs;
	/// <summary>
	/// Lefts/Rights follow the sign of VelocityX, MovingUp/Down the sign of VelocityY,
	/// Lefts2/Rights2 whichever of Left and Right is nearer, and UpAnchorNear/Downs2 whichever of
	/// UpAnchor and Downs is nearer; once set, each pair has exactly one true value.
	/// </summary>
	public bool Lefts;
	public bool Rights;
	public bool UpAnchorNear;
	public bool Downs2;
	public bool Lefts2;
	public bool Rights2;
	public bool MovingUp;
	public bool Down;
	public bool Center;
	/// <summary>
	/// SwitchTime is set to 1 on the press frame, then reduced by deltaTime × SwitchSpeed on each
	/// held frame whose ray hits. Only a result strictly between 0 and 0.1 lets the flags update.
	/// </summary>
	public float SwitchTime;
	public float SwitchSpeed = 15;
	public Transform Point;
	public float VelocityX;
	public float VelocityY;
	public GameObject Rope;
	private Vector3 targetPosition;
	public virtual void Update()
	{
		float leftDistance = Vector3.Distance(Left.position, myTransform.position);
		float rightDistance = Vector3.Distance(Right.position, myTransform.position);
		float upDistance = Vector3.Distance(UpAnchor.position, myTransform.position);
		float downDistance = Vector3.Distance(Downs.position, myTransform.position);
		VelocityX = GetComponent<Rigidbody2D>().velocity.x;
		VelocityY = GetComponent<Rigidbody2D>().velocity.y;
		if (Input.GetKey(KeyCode.Mouse0))
		{
			Plane plane = new Plane(Vector3.forward, transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float enter = 0;
			RaycastHit hit = default(RaycastHit);
			if (Input.GetKeyDown(KeyCode.Mouse0))
			{
				SwitchTime = 1;
			}
			if (plane.Raycast(ray, out enter))
			{
				targetPosition = ray.GetPoint(enter);
			}
			// This is a 3D physics query, so only 3D colliders within 100 units along the mouse
			// ray count. Everything below needs a hit on this frame.
			if (Physics.Raycast(ray, out hit, 100f))
			{
				// The upward push starts only while vertical speed is below 5. The check at the
				// end of Update turns it off at 30.
				if (hit.collider.gameObject.tag == "TheRed" && !(VelocityY >= 5))
				{
					myTransform.GetComponent<RoundUp>().enabled = true;
					SwitchTime = 0.1f;
					UpThrusterEngaged = true;
				}
				// Center stays true on later held frames even when the ray hits something else,
				// until the button is released.
				if (hit.collider.gameObject.tag == "Obstacle")
				{
					myTransform.GetComponent<DistanceJoint2D>().enabled = true;
					Point = hit.collider.gameObject.transform;
					Rope.SetActive(true);
					Center = true;
				}
				myTransform.GetComponent<Gun2D>().enabled = true;
				SwitchTime -= Time.deltaTime * SwitchSpeed;
				// Example with SwitchSpeed 15 and deltaTime 0.016: SwitchTime goes 0.76, 0.52, 0.28,
				// 0.04, so the fourth held frame samples the flags. After a TheRed hit sets 0.1, this
				// frame samples only when deltaTime is under about 0.0067 s.
				if (Center && !(SwitchTime >= 0.1f) && !(SwitchTime <= 0))
				{
					// When the two distances are equal, neither test passes, so the previous flags
					// stay. A velocity of exactly zero behaves the same way below.
					if (!(upDistance <= downDistance))
					{
						Downs2 = true;
						UpAnchorNear = false;
					}
					if (!(upDistance >= downDistance))
					{
						UpAnchorNear = true;
						Downs2 = false;
					}
					if (!(leftDistance <= rightDistance))
					{
						Rights2 = true;
						Lefts2 = false;
					}
					if (!(leftDistance >= rightDistance))
					{
						Lefts2 = true;
						Rights2 = false;
					}
					if (!(VelocityY >= 0))
					{
						Down = true;
						MovingUp = false;
					}
					if (!(VelocityY <= 0))
					{
						MovingUp = true;
						Down = false;
					}
					if (!(VelocityX <= 0))
					{
						Rights = true;
						Lefts = false;
					}
					if (!(VelocityX >= 0))
					{
						Lefts = true;
						Rights = false;
					}
					// The sixteen rules cover each combination of the four flag pairs once, so at
					// most one of them fires. None fires while a pair is still all false after a
					// release.
					if (UpAnchorNear && Lefts2 && Lefts && MovingUp)
					{
						myTransform.GetComponent<RoundRight>().enabled = false;
						myTransform.GetComponent<RoundLeft>().enabled = true;
					}
					if (Downs2 && Lefts2 && Lefts && Down)
					{
						myTransform.GetComponent<RoundRight>().enabled = false;
						myTransform.GetComponent<RoundLeft>().enabled = true;
					}
					if (UpAnchorNear && Rights2 && Rights && MovingUp)
					{
						myTransform.GetComponent<RoundLeft>().enabled = false;
						myTransform.GetComponent<RoundRight>().enabled = true;
					}
					if (Downs2 && Rights2 && Rights && Down)
					{
						myTransform.GetComponent<RoundLeft>().enabled = false;
						myTransform.GetComponent<RoundRight>().enabled = true;
					}
					if (Downs2 && Rights2 && Lefts && MovingUp)
					{
						myTransform.GetComponent<RoundRight>().enabled = false;
						myTransform.GetComponent<RoundLeft>().enabled = true;
					}
					if (UpAnchorNear && Rights2 && Lefts && Down)
					{
						myTransform.GetComponent<RoundRight>().enabled = true;
						myTransform.GetComponent<RoundLeft>().enabled = false;
					}
					if (Downs2 && Lefts2 && Rights && MovingUp)
					{
						myTransform.GetComponent<RoundLeft>().enabled = false;
						myTransform.GetComponent<RoundRight>().enabled = true;
					}
					if (UpAnchorNear && Lefts2 && Rights && Down)
					{
						myTransform.GetComponent<RoundLeft>().enabled = true;
						myTransform.GetComponent<RoundRight>().enabled = false;
					}
					if (UpAnchorNear && Rights2 && Lefts && MovingUp)
					{
						myTransform.GetComponent<RoundRight>().enabled = false;
						myTransform.GetComponent<RoundLeft>().enabled = true;
					}
					if (Downs2 && Rights2 && Lefts && Down)
					{
						myTransform.GetComponent<RoundRight>().enabled = true;
						myTransform.GetComponent<RoundLeft>().enabled = false;
					}
					if (UpAnchorNear && Lefts2 && Rights && MovingUp)
					{
						myTransform.GetComponent<RoundLeft>().enabled = false;
						myTransform.GetComponent<RoundRight>().enabled = true;
					}
					if (Downs2 && Lefts2 && Rights && Down)
					{
						myTransform.GetComponent<RoundLeft>().enabled = true;
						myTransform.GetComponent<RoundRight>().enabled = false;
					}
					if (Downs2 && Lefts2 && Lefts && MovingUp)
					{
						myTransform.GetComponent<RoundRight>().enabled = true;
						myTransform.GetComponent<RoundLeft>().enabled = false;
					}
					if (UpAnchorNear && Lefts2 && Lefts && Down)
					{
						myTransform.GetComponent<RoundRight>().enabled = false;
						myTransform.GetComponent<RoundLeft>().enabled = true;
					}
					if (Downs2 && Rights2 && Rights && MovingUp)
					{
						myTransform.GetComponent<RoundLeft>().enabled = true;
						myTransform.GetComponent<RoundRight>().enabled = false;
					}
					if (UpAnchorNear && Rights2 && Rights && Down)
					{
						myTransform.GetComponent<RoundLeft>().enabled = false;
						myTransform.GetComponent<RoundRight>().enabled = true;
					}
				}
			}
		}
		else
		{
			// Down and MovingUp are not cleared, so they carry into the next hold. RoundUp keeps
			// running here; only the speed check below stops it.
			Center = false;
			Rope.SetActive(false);
			myTransform.GetComponent<RoundRight>().enabled = false;
			myTransform.GetComponent<RoundLeft>().enabled = false;
			myTransform.GetComponent<DistanceJoint2D>().enabled = false;
			Lefts = false;
			Rights = false;
			UpAnchorNear = false;
			Downs2 = false;
			Lefts2 = false;
			Rights2 = false;
		}
		if (!Center)
		{
			myTransform.GetComponent<Gun2D>().enabled = false;
			Quaternion rotation = transform.rotation;
			// This clears the raw z component of the quaternion, not an Euler angle. For a body
			// turned only about z, w is left as the only nonzero part.
			rotation.z = 0;
			transform.rotation = rotation;
		}
		if (!(VelocityY < 30))
		{
			myTransform.GetComponent<RoundUp>().enabled = false;
			UpThrusterEngaged = false;
		}
	}
}
