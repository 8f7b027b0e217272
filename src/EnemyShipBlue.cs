/*
 * Steers a Rigidbody ship toward either the nearest EnemyRed-tagged object or the player. Each
 * Update refreshes both candidates and picks a target by comparing their distances to the Up
 * marker. It compares the target's distances to the Left/Right and Up/Down markers to set turn
 * flags. It also casts two 50-unit rays to pitch away from obstacles. Go is only ever set to true
 * here, so once any ray finds nothing, thrust and turning run every frame. The turn flags persist
 * between frames until a comparison changes them.
 */
using UnityEngine;
using System;
[System.Serializable]
public class EnemyShipBlue : MonoBehaviour
{
public Transform Center;
public Transform Left;
public Transform Right;
public Transform Up;
public Transform Down;
public bool Ups;
public bool Downs;
public bool Lefts;
public bool Rights;
public float rotateSpeedX;
public float rotateSpeedY;
public float rotateSpeedZ;
public float speed;
public bool Go;
public float Constant;
public bool Ups2;
public bool Top;
public Transform Player;
public bool Players;
public bool Enemies;
public bool Dodge;
public GameObject EnemyN;
public GameObject[] allObjs;
    public float SwitchTime;
public float SwitchSpeed;
public EnemyShipBlue(){
rotateSpeedX = 25.0f;
rotateSpeedY = 25.0f;
rotateSpeedZ = 25.0f;
speed = 50.0f;
SwitchSpeed = 15;
}
public  virtual void Update()
{
// The player is looked up every frame, and it must be set before Nearest, whose empty-list
// fallback reads it.
Player = GameObject.FindWithTag ("Player").transform;
// Nearest stores its result in EnemyN, which every enemy distance below reads.
Nearest ("EnemyRed");
var distanceP1 = Vector3.Distance (Player.position, Up.position);
var distanceEnemy1 = Vector3.Distance (EnemyN.transform.position, Up.position);
// The enemy becomes the target when the player is nearer Up than the enemy is. Otherwise,
// including a tie, the player is the target, because the second check runs last.
if (distanceP1 <= distanceEnemy1) {
Enemies = true;
Players = false;
}
if (distanceP1 >= distanceEnemy1) {
Players = true;
Enemies = false;
}
var distanceEnemyLeft = Vector3.Distance (EnemyN.transform.position, Left.position);
var distanceEnemyRight = Vector3.Distance (EnemyN.transform.position, Right.position);
var distanceEnemyUp = Vector3.Distance (EnemyN.transform.position, Up.position);
var distanceEnemyDown = Vector3.Distance (EnemyN.transform.position, Down.position);
var distancePlayerLeft = Vector3.Distance (Player.position, Left.position);
var distancePlayerRight = Vector3.Distance (Player.position, Right.position);
var distancePlayerUp = Vector3.Distance (Player.position, Up.position);
var distancePlayerDown = Vector3.Distance (Player.position, Down.position);
var step = speed * Time.deltaTime;
// Turn steps scale each rate by frame time. At the default 25 degrees per second and 60 fps, each
// step is about 0.42 degrees.
var stepX = rotateSpeedX * Time.deltaTime;
var stepY = rotateSpeedY * Time.deltaTime;
var stepZ = rotateSpeedZ * Time.deltaTime;
RaycastHit hit;
hit = new RaycastHit ();
Vector3 fwd;
// fwd is the ship's local up axis and fwd2 its local forward axis. Each is drawn as a 50-unit
// debug ray in the Scene view.
fwd = transform.TransformDirection (Vector3.up);
Debug.DrawRay(transform.position, fwd * 50, Color.blue);
Vector3 fwd2;
fwd2 = transform.TransformDirection (Vector3.forward);
Debug.DrawRay(transform.position, fwd2 * 50, Color.red);
// A hit along local up sets Dodge but turns by zero. A hit along forward pitches the ship by ten
// turn steps, about 4.2 degrees at 60 fps. The forward check runs second, so its result decides
// Dodge.
if (Physics.Raycast (transform.position, fwd, out hit, 50)) {
Dodge = true;
transform.Rotate (stepY*0, 0, 0);}
else {
Dodge = false;
Go = true;}
if (Physics.Raycast (transform.position, fwd2, out hit, 50)) {
Dodge = true;
transform.Rotate (stepY*10, 0, 0);}
else {
Dodge = false;
Go = true;}
if (Go) {
(GetComponent(typeof(Rigidbody)) as Rigidbody).AddRelativeForce (Vector3.forward * Constant * Time.deltaTime);
if (Enemies) {
// When the target is at least as close to Left as to Right, Rights is set; the reverse sets Lefts,
// and a tie ends with Lefts. Up/Down works the same way, and a tie ends with Ups. Each >0 guard
// skips its branch when the opposite marker sits exactly on the target.
if (distanceEnemyLeft <= distanceEnemyRight && distanceEnemyRight>0) {
Rights = true;
Lefts = false;
}
if (distanceEnemyRight <= distanceEnemyLeft  && distanceEnemyLeft>0) {
Rights = false;
Lefts = true;
}
if (distanceEnemyUp >= distanceEnemyDown  && distanceEnemyDown>0) {
Downs = true;
Ups = false;
}
if (distanceEnemyDown >= distanceEnemyUp && distanceEnemyUp>0) {
Downs = false;
Ups = true;
}}
if (Players) {
if (distancePlayerLeft <= distancePlayerRight  && distancePlayerRight>0) {
Rights = true;
Lefts = false;
}
if (distancePlayerRight <= distancePlayerLeft  && distancePlayerLeft>0) {
Rights = false;
Lefts = true;
}
if (distancePlayerUp >= distancePlayerDown  && distancePlayerDown>0) {
Downs = true;
Ups = false;
}
if (distancePlayerDown >= distancePlayerUp && distancePlayerUp>0) {
Downs = false;
Ups = true;
}}
// Ups and Downs pitch by ±stepY about X. Lefts and Rights yaw and roll together; for example,
// Rights turns +stepX about Y and -stepZ about Z.
if (Ups) {
transform.Rotate (stepY, 0, 0);
}
if (Downs) {
transform.Rotate (-stepY, 0, 0);
}
if (Lefts) {
transform.Rotate (0, -stepX, stepZ);
}
if (Rights) {
transform.Rotate (0, stepX, -stepZ);
}
}
// Nearest resets SwitchTime to 20 whenever an EnemyRed exists, so it then ends each frame at 20
// minus 15 times the frame time. It keeps falling only while none exist.
SwitchTime -= Time.deltaTime * SwitchSpeed;
}
/// <summary>
/// Linear search for the EnemyRed object nearest this ship. The first element always passes the
/// &lt;= test because it starts as the best, and a later object at an equal distance replaces an
/// earlier one.
/// </summary>
public  virtual GameObject Nearest(string searchTag)
{
allObjs = GameObject.FindGameObjectsWithTag("EnemyRed");
if (allObjs.Length == 0) return EnemyN = Player.gameObject; //no red enemy left: the player is the only one to go by
var distance = Vector3.Distance(allObjs[0].transform.position, transform.position);	
EnemyN = allObjs[0];
foreach( GameObject red in allObjs )
{	
var current = Vector3.Distance(red.transform.position, transform.position);
if( current <= distance)
{
EnemyN = red;
distance = current;
SwitchTime = 20.0f;
}
}
return EnemyN;
}
}
