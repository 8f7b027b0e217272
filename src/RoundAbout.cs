using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class RoundAbout : MonoBehaviour
{
	public Transform myTransform;

	public float jumpForce;

	public Transform Left;

	public Transform Right;

	public Transform Ups;

	public Transform Downs;

	public bool Lefts;

	public bool Rights;

	public bool Up;

	public bool Down;

	public bool Center;

	public float SwitchTime;

	public float SwitchSpeed;

	public Transform Point;

	public float VelocityX;

	public float VelocityY;

	private Vector3 targetPosition;

	public RoundAbout()
	{
		jumpForce = 40f;
		SwitchSpeed = 15f;
	}

	public void Update()
	{
		bool flag = true;
		float num = Vector3.Distance(Left.position, myTransform.position);
		float num2 = Vector3.Distance(Right.position, myTransform.position);
		float num3 = Vector3.Distance(Ups.position, myTransform.position);
		float num4 = Vector3.Distance(Downs.position, myTransform.position);
		VelocityX = ((Rigidbody2D)GetComponent(typeof(Rigidbody2D))).velocity.x;
		VelocityY = ((Rigidbody2D)GetComponent(typeof(Rigidbody2D))).velocity.y;
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			Plane plane = new Plane(Vector3.forward, transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float enter = 0f;
			RaycastHit raycastHit = default(RaycastHit);
			SwitchTime = 1f;
			if (plane.Raycast(ray, out enter))
			{
				targetPosition = ray.GetPoint(enter);
			}
			if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.collider.gameObject.tag == "Obstacle")
			{
				((DistanceJoint2D)myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = true;
				Point = raycastHit.collider.gameObject.transform;
				Center = true;
			}
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			SwitchTime -= Time.deltaTime * SwitchSpeed;
			if (!Center == !flag && !(SwitchTime >= 0.1f) && !(SwitchTime <= 0f))
			{
				if (!(num3 <= num4))
				{
					Down = true;
					Up = false;
				}
				if (!(num3 >= num4))
				{
					Up = true;
					Down = false;
				}
				if (!(num <= num2))
				{
					Rights = true;
					Lefts = false;
				}
				if (!(num >= num2))
				{
					Lefts = true;
					Rights = false;
				}
				if (!Lefts == !flag && !Up == !flag)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (!Lefts == !flag && !Down == !flag)
				{
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = true;
				}
				if (!Rights == !flag && !Up == !flag)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
				if (!Rights == !flag && !Down == !flag)
				{
					((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
					((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = true;
				}
			}
		}
		else
		{
			((DistanceJoint2D)myTransform.GetComponent(typeof(DistanceJoint2D))).enabled = false;
			Lefts = false;
			Rights = false;
			Center = false;
			((RoundRight)myTransform.GetComponent(typeof(RoundRight))).enabled = false;
			((RoundLeft)myTransform.GetComponent(typeof(RoundLeft))).enabled = false;
		}
	}
}
