/*
 * Drives a 2D enemy that is pushed each frame toward a shared centre point and reacts to trigger
 * contacts. Start finds the Score, Center and Player objects by tag and takes a snapshot of every
 * Enemy-tagged object. Update compares the centre's distance to four marker transforms set in the
 * Inspector and applies sideForce along the matching relative axis. Touching the Center destroys
 * only this enemy, while touching the Player reports Hit to Score and destroys every enemy in the
 * snapshot.
 */
using UnityEngine;

[System.Serializable]
public class EnemySwarm : MonoBehaviour {
	public  float sideForce;
		public  int Hit;
	public  float Points;
	public  Transform Center;
	public  Transform Player;
	public  Transform Left;
	public  Transform Right;
	public  Transform Up;
	public  Transform Down;
	public  Transform Score;
	public GameObject[] Enemies;
/// <summary>
/// Defaults are sideForce 40, Hit 10 and Points 10; values serialized on the object replace them.
/// </summary>
public EnemySwarm(){
		sideForce = 40;
		Hit = 10;
		Points = 10;
		}
public virtual void Start () {
		Score = GameObject.FindWithTag("Score").transform;
		Center = GameObject.FindWithTag("Center").transform;
		Player = GameObject.FindWithTag("Player").transform;
		Enemies = GameObject.FindGameObjectsWithTag("Enemy");
	}
	
	public virtual void Update () {
	
	 float disCenter_L;
		float disCenter_R;
		float  disCenter_U;
		float disCenter_D;
		disCenter_L = Vector3.Distance(Center.position, Left.position);
		disCenter_R = Vector3.Distance(Center.position, Right.position);
		disCenter_U = Vector3.Distance(Center.position, Up.position);
		disCenter_D = Vector3.Distance(Center.position, Down.position);
	// Example: the centre 8 units from Left and 3 from Right pushes right with sideForce (40 by
	// default); equal distances push neither way on that axis.
	if(disCenter_L > disCenter_R){
			GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.right * sideForce);
		
		}
		if(disCenter_R > disCenter_L){
			GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.left * sideForce);
		}
		if(disCenter_U > disCenter_D){
			GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.down * sideForce);
		
		}
		if(disCenter_D > disCenter_U){
			GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.up * sideForce);
		
		}
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll){
	 int i;
		if (coll.gameObject.tag == "Center") {
			Destroy (gameObject);
		}
		if (coll.gameObject.tag == "Player") {
			// DontRequireReceiver lets the message go unanswered without an error when nothing on
			// Score handles it.
			Score.SendMessage ("Enemykill",Hit,SendMessageOptions.DontRequireReceiver);
			// Enemies is the list taken in Start, so enemy objects created later are not destroyed
			// here; the list can include this object itself.
			for( i = 0; i < Enemies.Length; i++){
				Destroy (Enemies[i]);
			
			}
			Destroy (gameObject);

		}
		
	
	}
	
	/// <summary>
	/// Adds dmg to Points, which starts at 10.
	/// </summary>
	public virtual void EnemyKill (float dmg){
		Points = Points + dmg;
		
	}
	
	public virtual void Main() {
		
	}

}
