using UnityEngine;
[System.Serializable]
public class PlayerHook : MonoBehaviour
{
	public int Health = 100;
	public GameObject YourDead;
	public GameObject Score;
	public GameObject Score2;
	public Transform Player;
	public Transform Text;
	public GameObject cameraPlay;
	public Rigidbody2D[] rigidbodies;

	public void  ApplyDammage ( int TheDammage ) //applies damage to player
	{
		Health -= TheDammage; //takes amount of dammage from health
		if (Health <= 0) Dead(); //when there is no health left your ded
	}
	
	public void  Dead()
	{
		foreach (var rigidbody in rigidbodies) { //frezees all objects in the scene
			rigidbody.isKinematic = true;
		}
		Destroy (GameObject.FindWithTag("Wall")); //destroys the wall
		Score.SetActiveRecursively (false); //hides the score
		Score2.SetActiveRecursively (false); //hides the score
		Text.GetComponent<Counter> ().enabled = false; //disables the counter
		YourDead.SetActiveRecursively (true); //shows the death stuff
		Player.GetComponent<StartOver> ().enabled = true; //enables the retry script
		cameraPlay.SetActiveRecursively (false); //stops the camera from moving
		Health = 100; //just adds health back for future play throughs
	}
}
