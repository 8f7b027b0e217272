/*
 * On a Jump press, a ray is cast up to 100 units from the centre of the main camera's screen. If
 * it hits an object tagged Respawn, cameraMenu is hidden and Spawn and SpawnGun are cloned at
 * myTransform's position and rotation.
 */
using UnityEngine;
using System;
[System.Serializable]
public class SpawnByJump : MonoBehaviour
{
public GameObject cameraMenu;
public Transform Spawn;
public Transform SpawnGun;
public Transform myTransform;
public  virtual void Update()
{
RaycastHit hit;
hit = new RaycastHit ();
Ray fwd;
fwd = Camera.main.ScreenPointToRay(new Vector3(Screen.width*0.5f,Screen.height*0.5f,0));
if (Input.GetButtonDown("Jump")) {
if (Physics.Raycast (fwd , out hit, 100)) {
if (hit.collider.gameObject.tag == "Respawn") {
PlayGame ();
}}}
}
public  virtual void PlayGame()
{
cameraMenu.SetActive(false);
UnityEngine.Object.Instantiate(Spawn, myTransform.position, myTransform.rotation);
UnityEngine.Object.Instantiate(SpawnGun,myTransform.position, myTransform.rotation);
}
}
