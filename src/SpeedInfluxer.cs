/*
 * Turns the player's Rigidbody2D speed into one of four visible indicators and adjusts TargetSpeed
 * from mouse input and speed. Each frame it sends TargetSpeed to the camera object as message V,
 * and no error is raised if nothing handles it.
 */
using UnityEngine;
public class SpeedInfluxer : MonoBehaviour
{
	public Transform Player;
	public Transform Fire;
	public Transform CameraTransform;
	public float MAX;
	public float HorizontalSpeed;
	public float VerticalSpeed;
	public float TotalSpeed;
	public float TargetSpeed;
	public float Plus;
	public float SwitchTime;
	public float SwitchSpeed;
	public GameObject Power3;
	public GameObject Power2;
	public GameObject Power1;
	public GameObject PowU;
	public SpeedInfluxer()
	{
		SwitchSpeed = 1;
	}
	public virtual void Start()
	{
		TargetSpeed = 16;
	}
	public virtual void Update()
	{
		HorizontalSpeed = Player.GetComponent<Rigidbody2D>().velocity.x;
		VerticalSpeed = Player.GetComponent<Rigidbody2D>().velocity.y;
		TotalSpeed = Mathf.Sqrt(Mathf.Pow(HorizontalSpeed, 2f) + Mathf.Pow(VerticalSpeed, 2f));
		ParticleSystem.EmissionModule emission = Fire.GetComponent<ParticleSystem>().emission;
		ParticleSystem.MinMaxCurve rate = emission.rate;
		rate.constantMax = 0f;
		emission.rate = rate;
		// Bands: at 20 and above Power3 shows, from 19 to under 20 Power2, from 17 to under 19
		// Power1, and below 17 PowU. Exactly one indicator is active each frame.
		if (!(TotalSpeed < 20))
		{
			Power3.SetActive(true);
			Power2.SetActive(false);
			Power1.SetActive(false);
			PowU.SetActive(false);
		}
		if (!(TotalSpeed >= 20) && !(TotalSpeed < 19))
		{
			Power3.SetActive(false);
			Power2.SetActive(true);
			Power1.SetActive(false);
			PowU.SetActive(false);
		}
		if (!(TotalSpeed >= 19) && !(TotalSpeed < 17))
		{
			Power3.SetActive(false);
			Power2.SetActive(false);
			Power1.SetActive(true);
			PowU.SetActive(false);
		}
		if (!(TotalSpeed >= 17))
		{
			Power3.SetActive(false);
			Power2.SetActive(false);
			Power1.SetActive(false);
			PowU.SetActive(true);
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			SwitchTime += Time.deltaTime * SwitchSpeed;
			// After one second of holding at the default SwitchSpeed of 1, TargetSpeed falls by
			// 0.1 per frame while it is above 16.
			if (!(SwitchTime < 1) && !(TargetSpeed <= 16))
			{
				TargetSpeed -= 0.1f;
			}
		}
		if (!Input.GetKey(KeyCode.Mouse0))
		{
			SwitchTime = 0;
			// The raise here and the drop below never both apply, because a speed under
			// TargetSpeed − 3 also fails this test. For example, with TargetSpeed 16, a speed of
			// 15 raises it by Plus, and a speed of 12 resets it to 16.
			if (!(TotalSpeed >= MAX) && !(TotalSpeed < TargetSpeed - 2))
			{
				TargetSpeed += Plus;
			}
			if (!(TotalSpeed >= TargetSpeed - 3))
			{
				if (!(TotalSpeed <= 16))
				{
					TargetSpeed -= Plus;
				}
				if (!(TotalSpeed > 16))
				{
					TargetSpeed = 16;
				}
			}
		}
		CameraTransform.SendMessage("V", TargetSpeed, SendMessageOptions.DontRequireReceiver);
	}
}
