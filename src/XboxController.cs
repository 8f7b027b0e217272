/*
 * Moves this object every frame from input axes, scaled by frame time and playermovementspeed.
 */
using UnityEngine;
using System;



[Serializable]
public class XboxController : MonoBehaviour {
	public float playermovementspeed;
	public float playerrotationspeed;

	/// <summary>
	/// These are defaults; serialized values saved for the component replace them.
	/// </summary>
	public XboxController(){
		playermovementspeed = 30;
		playerrotationspeed = 100;



	}

	public void Update(){
		UserInputs();
	}
		public void UserInputs()

		{
			// With axis 1, speed 30 and a 0.02 s frame, each Translate moves 0.6 units in local
			// space.
			this.transform.Translate(0,0,Input.GetAxis("Vertical") * Time.deltaTime * playermovementspeed);
			this.transform.Translate(Input.GetAxis("Horizontal") * Time.deltaTime *playermovementspeed,0,0);
			this.transform.Translate(0,Input.GetAxis("RightStick") * Time.deltaTime * playermovementspeed,0);

		
			}
	public void Main(){


		if (Input.GetAxis("Fire1") > .001f){

			Debug.Log("Right Trigger!");

		}
	}
}
