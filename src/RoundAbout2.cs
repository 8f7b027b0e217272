/*
 * Swings a 2D body around obstacles while the space bar is held, attaching by trigger contact
 * instead of by mouse aim. Entering a trigger tagged Obstacle makes that object the Point, shows
 * the hook and sets Center. Moving Apart or farther from Point clears Center again. While space is
 * held with Center set, the joint and rope are on, a short window samples the direction flags, and
 * the same sixteen rules as RoundAbout1 pick RoundLeft or RoundRight. Without Center, a one-shot
 * RoundUp boost runs if Jump2 is set.
 */
using UnityEngine;
public class RoundAbout2 : MonoBehaviour
{
	public Transform myTransform;
	public float jumpForce = 40;
	public bool UpThrusterEngaged;
	public Transform Left;
	public Transform Right;
	public Transform UpAnchor;
	public Transform Downs;
	public bool Lefts;
	public bool Rights;
	public bool UpAnchorNear;
	public bool Downs2;
	public bool Lefts2;
	public bool Rights2;
	public bool MovingUp;
	public bool Down;
	public bool Center;
	public float SwitchTime;
	public float SwitchSpeed = 15;
	public Transform Point;
	public float VelocityX;
	public float VelocityY;
	/// <summary>
	/// The hook is shown on an Obstacle trigger and hidden once the player is Apart or farther from
	/// Point.
	/// </summary>
	public Transform Hook;
	public GameObject Rope;
	public float JumpForce;
	/// <summary>
	/// Jump blocks a second RoundUp boost until the next Obstacle trigger clears it. Jump2 must be
	/// true for any boost, and nothing here sets it.
	/// </summary>
	public bool Jump;
	public bool Jump2;
	public float Apart;
	public float distance;
	/// <summary>
	/// smooth scales the single Lerp step in OnTriggerEnter2D. While it is 0, the default, the hook
	/// stays where it was.
	/// </summary>
	public int smooth;
	private Vector3 targetPosition;
	public virtual void Update()
	{
		// Point is read before any trigger can set it, so it must be assigned beforehand.
		distance = Vector3.Distance(Point.position, myTransform.position);
		float leftDistance = Vector3.Distance(Left.position, myTransform.position);
		float rightDistance = Vector3.Distance(Right.position, myTransform.position);
		float upDistance = Vector3.Distance(UpAnchor.position, myTransform.position);
		float downDistance = Vector3.Distance(Downs.position, myTransform.position);
		VelocityX = myTransform.GetComponent<Rigidbody2D>().velocity.x;
		VelocityY = myTransform.GetComponent<Rigidbody2D>().velocity.y;
		// This check runs whatever the input is, so leaving the range drops Center even while
		// space is held.
		if (!(distance < Apart))
		{
			Hook.gameObject.SetActive(false);
			Center = false;
		}
		if (Input.GetKey(KeyCode.Space))
		{
			myTransform.GetComponent<Gun2D>().enabled = true;
			// SwitchTime keeps counting down across held frames and goes back to 1 only on
			// release. It starts at 0, so the sampling window below never opens before the first
			// release.
			SwitchTime -= Time.deltaTime * SwitchSpeed;
			if (Center)
			{
				myTransform.GetComponent<DistanceJoint2D>().enabled = true;
				Rope.SetActive(true);
				// Example with SwitchSpeed 15 and deltaTime 0.016: SwitchTime goes 1, 0.76, 0.52,
				// 0.28, 0.04, so only the fourth held frame samples the flags.
				if (!(SwitchTime >= 0.1f) && !(SwitchTime <= 0))
				{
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
				}
				// These rules run on every frame while Center holds and reuse the last sampled
				// flags. Before the first sample after a release, UpAnchorNear and Downs2 are both
				// false, so no rule fires.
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
			// Example at deltaTime 0.016: RoundUp is on at 0.76 and 0.52. Once SwitchTime reaches
			// 0.28 it is turned off and Jump is set, giving about two frames of upward force.
			if (!Center && !Jump && Jump2)
			{
				myTransform.GetComponent<RoundUp>().enabled = true;
				if (!(SwitchTime >= 0.5f))
				{
					myTransform.GetComponent<RoundUp>().enabled = false;
					Jump = true;
				}
			}
		}
		else
		{
			// Center is kept here, so pressing again while still within Apart of Point reattaches
			// without a new trigger.
			Rope.SetActive(false);
			SwitchTime = 1;
			Quaternion rotation = myTransform.rotation;
			rotation.z = 0;
			myTransform.rotation = rotation;
			myTransform.GetComponent<RoundUp>().enabled = false;
			myTransform.GetComponent<RoundRight>().enabled = false;
			myTransform.GetComponent<RoundLeft>().enabled = false;
			myTransform.GetComponent<DistanceJoint2D>().enabled = false;
			myTransform.GetComponent<Gun2D>().enabled = false;
			Lefts = false;
			Rights = false;
			UpAnchorNear = false;
			Downs2 = false;
			Lefts2 = false;
			Rights2 = false;
		}
		if (!(VelocityY < 30))
		{
			myTransform.GetComponent<RoundUp>().enabled = false;
			UpThrusterEngaged = false;
		}
	}
	/// <summary>
	/// Only the entering frame moves the hook, by deltaTime × smooth of the remaining gap. For
	/// example, smooth 10 at deltaTime 0.016 covers 16%.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Obstacle")
		{
			Center = true;
			Jump = false;
			Hook.gameObject.SetActive(true);
			Point = other.gameObject.transform;
			Hook.position = Vector3.Lerp(Hook.position, Point.position, Time.deltaTime * smooth);
		}
	}
}
