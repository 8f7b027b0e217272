/*
 * Handles the title screen. On a left click it casts a ray from the main camera through the
 * cursor. A hit on a Start-tagged collider starts the game, and a "Cha Select" hit swaps to the
 * character camera. PlayGame hides the menu, shows the play camera and scores, enables the Counter
 * on Text, and hands the listed Rigidbody2D bodies to physics. Its last step disables the
 * StartMenu found on Player, which StartOver re-enables.
 */
using UnityEngine;
using System;
[System.Serializable]
public class StartMenu : MonoBehaviour
{
public GameObject cameraMenu;
public GameObject cameraPlay;
public GameObject cameraCharacter;
public GameObject Score;  
public GameObject Score2;
public GameObject Play; 
public Transform Player;
public Transform Text;
public Rigidbody2D[] rigidbodies ;
public GameObject Pink;
public GameObject Purple;
public GameObject Orange;
public GameObject Green;
public GameObject Grey;
public GameObject Brown;
public GameObject Bluer;
public GameObject Blue;
public GameObject Yellow;
public GameObject White;
public  virtual void Update()
{
if(Input.GetKeyDown(KeyCode.Mouse0))
{
Plane playerPlane;playerPlane = new Plane(Vector3.forward, transform.position);
Ray ray;
ray = Camera.main.ScreenPointToRay (Input.mousePosition);
var hitdist = 0.0f;
RaycastHit hit;
hit = new RaycastHit ();
if (playerPlane.Raycast(ray, out hitdist)) {
var targetPoint = ray.GetPoint (hitdist);
var targetPoint2 = ray.GetPoint (hitdist);
}
// Only colliders within 100 units along the ray are tested, and only the tag of the first one hit
// is checked.
if (Physics.Raycast (ray, out hit, 100)) {
if (hit.collider.gameObject.tag == "Start") {
PlayGame ();
}
if (hit.collider.gameObject.tag == "Cha Select") {
cameraMenu.SetActive(false);
cameraCharacter.SetActive(true);
}
}
}
}
public  virtual void PlayGame()
{
cameraMenu.SetActive(false);
cameraPlay.SetActiveRecursively(true);
Score.SetActive(true);
Score2.SetActive(true);
Play.SetActive(false);
(Text.GetComponent(typeof(Counter)) as Counter).enabled = true;
// Clearing isKinematic lets each body respond to gravity and forces, which happens only once play
// begins.
foreach (Rigidbody2D body in rigidbodies)
{
body.isKinematic = false;
}
(Player.GetComponent(typeof(StartMenu)) as StartMenu).enabled = false;
}
}
