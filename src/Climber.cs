/*
 * Runs a 2D grappling hook for Player. Update finds the nearest Obstacle-tagged object and, when
 * it is within Apart, moves Hook onto it; it leaves that distance in dis for FixedUpdate. In
 * FixedUpdate, holding the left mouse button while in range shows Rope and enables Player's
 * DistanceJoint2D. It then shortens the joint toward Hooky and sets the Rigidbody2D velocity along
 * Player.up. The sign of that velocity comes from state recorded at the last release of the
 * button. Bonus mode adds one-time upward launches.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Climber : MonoBehaviour
{
    public bool Yep;
public GameObject[] gos ;
public GameObject closest;
public float distance;
public Vector3 position;
public Vector3 diff;
public GameObject go;
public float curDistance;
public float Velocity;
public Transform Player;
public float dis;
public Transform Hook;
public GameObject Hook2;
public float VX;
public Transform CAM;
public Transform Up;
public Transform Down;
public float UP;
public float DOWN;
public float smooth;
public bool Jump;
public float Apart;
public bool Used;
public GameObject Rope;
public bool Bonus;
public float Smoo;
public float VM;
public float Hooky;
/// <summary>
/// Sets both the stored speed and the Velocity that FixedUpdate uses for swings and launches.
/// </summary>
public  virtual void V(float speed)
{
this.VM = speed;
this.Velocity = this.VM;
}
public  virtual GameObject Update()
{
// Squared distances keep the search cheap. The true distance is computed only when a closer
// obstacle is found.
gos = GameObject.FindGameObjectsWithTag("Obstacle");
closest  = null;
distance  = Mathf.Infinity;
position  = Player.position;
foreach (GameObject obstacle in gos)
{
diff  = obstacle.transform.position - position;
curDistance  = diff.sqrMagnitude;
if(curDistance < distance)
{
closest = obstacle;
distance = curDistance;
// dis follows the running closest obstacle, so after the loop it holds the distance to the nearest
// one. With no obstacles, dis keeps its previous value.
dis = Vector3.Distance (closest.transform.position, Player.position);
if (dis <= Apart) {
Hook.position = closest.transform.position;
}
}
}
// Returns null when no Obstacle-tagged object exists.
return closest;
}
public  virtual void FixedUpdate()
{
if (Bonus) {
// Bonus mode: the right button gives one vertical launch at Velocity with horizontal speed zeroed.
// Used blocks repeats until the left button is pressed again in range.
if(Input.GetKey (KeyCode.Mouse1)){
if (!Used) {
var rb2D = Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
var velocity = rb2D.velocity;
    velocity.y = this.Velocity;
rb2D.velocity = velocity;
var rb2D2 = Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
var velocity2 = rb2D2.velocity;
    velocity2.x = 0.0f;
rb2D2.velocity = velocity2;
Used = true;
}
}
}
// Hook2 is shown only while the nearest obstacle is within Apart.
if (dis > Apart) {
Hook2.SetActive (false);
}
if (dis <= Apart) {
Hook2.SetActive (true);
if(Input.GetKey (KeyCode.Mouse0)){
Used = false;
Rope.SetActive (true);
if(!Bonus){
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).enabled = true;
// Beyond Hooky+1 the joint shrinks by Smoo each physics step; closer than that, it snaps to Hooky.
// For example, with Hooky 3 and Smoo 0.5, a dis of 6 cuts the length by 0.5, and a dis of 3.5 sets
// it to 3.
if (dis > Hooky+1) {
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).distance = (Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).distance - Smoo;
}
if (dis <= Hooky+1) {
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).distance = Hooky;
}
// UP and DOWN are the distances to the Up and Down markers, sampled at the last release. Together
// with the sign of VX, they pick the push direction. Nearer Up with VX 2 gives +Player.up *
// Velocity; nearer Down with the same VX gives the opposite. The whole velocity is replaced each
// step.
if (UP <= DOWN ) {
if (VX >= 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity;
}
if (VX < 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity * -1;
}}
if (UP > DOWN) {
if (VX >= 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity * -1;
}
if (VX < 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity;
}}}
// Bonus hook: on reaching Hooky, the player is launched upward once, guarded by Jump. dis is then
// held at Hooky+1 until the next Update measures it again. Farther out, the joint length changes
// by (dis - 5) * -0.1 * deltaTime. For example, with dis 15 and a 0.02 s step, it shrinks by 0.02.
if (Bonus) {
if (!Jump) {
if (dis <= Hooky) {
var rb2D = (Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D);
var velocity = rb2D.velocity;
    velocity.y = this.Velocity;
rb2D.velocity = velocity;
var rb2D2 = (Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D);
var velocity2 = rb2D2.velocity;
    velocity2.x = 0.0f;
rb2D2.velocity = velocity2;
Jump = true;
dis = Hooky+1;
}
else if (dis > Hooky) {
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).enabled = true;
if (dis > Hooky+2) {
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).distance = (Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).distance + (dis - 5)*(-0.1f * Time.deltaTime);
}
if (dis <= Hooky+2) {
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).distance = Hooky;
}
if (UP <= DOWN ) {
if (VX >= 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity;
}
if (VX < 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity * -1;
}}
if (UP > DOWN) {
if (VX >= 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity * -1;
}
if (VX < 0) {
(Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity =  Player.up * Velocity;
}}}}}}}
// Releasing the left button drops the rope and joint and re-arms the Bonus launch. It also
// snapshots horizontal speed and the marker distances that decide the push direction on the next
// grab.
if (!Input.GetKey (KeyCode.Mouse0)) {
Rope.SetActive (false);
(Player.GetComponent(typeof(DistanceJoint2D)) as DistanceJoint2D).enabled = false;
VX = (Player.GetComponent(typeof(Rigidbody2D)) as Rigidbody2D).velocity.x;
UP = Vector3.Distance (Player.transform.position, Up.position);
DOWN = Vector3.Distance (Player.transform.position, Down.position);
Jump = false;
}
}
}
