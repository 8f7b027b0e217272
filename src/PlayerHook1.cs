using UnityEngine;
[System.Serializable]
public class PlayerHook1 : MonoBehaviour
{
	public int Health = 100;
	public GameObject YourDead;
	public GameObject Score;
	public GameObject Score2;
	public Transform Player;
	public Transform Text;
	public GameObject cameraPlay;
	public Rigidbody2D[] rigidbodies;
	public Transform spawn;
	public Transform spawn2;
	public Transform Cam;
	public Transform Height;
	public bool Deads;
	public GameObject[] Wallz;
	public GameObject Ads;
	public bool AdStart;
	public GameObject Menu;
	public Transform TheCam;
	public GameObject PS;
	public Transform prefab;
	public float SwitchTime = 0;
	public float SwitchSpeed = 1;
	public bool Count = false;
	public float AUD;
	public GameObject Play;
	public GameObject AON;
	public GameObject AOF;

	public void  Start ()
	{
		AUD = PlayerPrefs.GetFloat ("AUD");
		if (AUD == 1) {
						AudioListener.volume = 1;
						AON.SetActive (true);
						AOF.SetActive (false);
				}
		if (AUD == 0) {
						AudioListener.volume = 0;
						AON.SetActive (false);
						AOF.SetActive (true);
				}
	}
	
	public void Update()
	{
		AUD = PlayerPrefs.GetFloat ("AUD");
		Wallz = GameObject.FindGameObjectsWithTag ("Wall"); //so i can find all the walls
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, 100) && Input.GetKeyDown (KeyCode.Mouse0)) { //shoots a ray then your click
			if (hit.collider.gameObject.tag == "AudioOn") {
				AudioListener.volume = 0;
				AON.SetActive (false);
				AOF.SetActive (true);
				PlayerPrefs.SetFloat("AUD",0);
				AUD = PlayerPrefs.GetFloat ("AUD");
			}
			if (hit.collider.gameObject.tag == "AudioOff") {
				AudioListener.volume = 1;
				AON.SetActive (true);
				AOF.SetActive (false);
				PlayerPrefs.SetFloat("AUD",1);
				AUD = PlayerPrefs.GetFloat ("AUD");
			}
			if (hit.collider.gameObject.tag == "Play") {
		         Play.SetActive (false);
		         Time.timeScale = 1;
			}
			if (hit.collider.gameObject.tag == "Pause") {
		         Play.SetActive (true);
		         Time.timeScale = 0;
			}
			if (AdStart == true) {
						Ads.SetActive (false); //turns of ads
						AdStart = false; //disables stuff
				}
			if (Deads == true && hit.collider.gameObject.tag == "Menu") { //if click menu button your back at the start
		        foreach (var rigidbody in rigidbodies) { //freezes all physics objects
		            rigidbody.isKinematic = true;

		        }
		        for (int i = 0; i < Wallz.Length; i++) { //finds all walls
		            Destroy (Wallz[i]); //destroys your walls
		        }
		        Vector3 camPosition = TheCam.transform.position;
		        camPosition.y = spawn2.position.y; //brings back camera all the way to the starting ground
		        TheCam.transform.position = camPosition;
		        Cam.transform.position = spawn2.position;
		        Height.transform.position = spawn.position;
		        Ads.SetActive (false); //ads off for a while
		        PS.SetActive (true);
		        Player.GetComponent<Rigidbody2D> ().isKinematic = false; //brings you back alive
		        TheCam.GetComponent<Camera2D1>().enabled = true; //re enables the camera moving stuff
		        Score.SetActive (true); //displays your score
		        Score2.SetActive (false);
		        Menu.SetActive (false); //the menu button goes away
		        Text.GetComponent<Counter> ().enabled = true; //enables the counter so you get points on restart
		        Instantiate (prefab, PS.transform.position, PS.transform.rotation); //spawns a particle basically the xplosion/ player respawning thinny
		        Count = true;
		        Deads = false; //something added to the death script so you can die again later
			}
		}
		if (Count == true) {
			SwitchTime += Time.deltaTime * SwitchSpeed; //disables the bein able to climb for 10 seconds after you go to the menu and click restart so no errors
			if (SwitchTime >= 10) {
				TheCam.GetComponent<Climber>().enabled = true;
			        SwitchTime = 0;
			    Count = false;
			}
		}
	}
	
	public void  ApplyDammage ( int TheDammage ) //applies damage to player
	{
		Health -= TheDammage;
		if (Health <= 0) Dead();
	}
	
	public void  Dead()
	{
		GetComponent<DistanceJoint2D>().enabled = false; //disables the player climbing your hook
		PS.SetActive (false); //disables the hook and makes the explosion particle
		Instantiate (prefab, PS.transform.position, PS.transform.rotation);
		Player.transform.position = spawn.position; //takes you back to the start and halts the camera
		TheCam.GetComponent<Camera2D1>().enabled = false;
		Menu.SetActive (true);
		Score.SetActive (false);
		Score2.SetActive (true); //gives the retry buttons to press
		Ads.SetActive (true);
		Text.GetComponent<Counter> ().enabled = false;
		Player.GetComponent<Rigidbody2D> ().isKinematic = true;
		Health = 100;
		TheCam.GetComponent<Climber>().enabled = false;
		Deads = true;
	}
}
