/*
 * Resets the game after death on the next left click. It shows the menu camera and hides the death
 * screen and scores. It moves Player, the three camera transforms and Height back to their spawn
 * markers. Then it disables this component and re-enables the Player's StartMenu.
 */
using UnityEngine;
using System;
[System.Serializable]
public class StartOver : MonoBehaviour
{
public GameObject YourDead;
public Transform Player;
public GameObject cameraMenu;
public GameObject Score;  
public GameObject Score2;
public Transform Spawn;
public Transform Height;

public Transform CamCurrent;
public Transform CamAbove;
public Transform CamSpawn;
public Transform GameCam;
public Transform HeightSpawn;

public  virtual void Update()
{
if(Input.GetKeyDown(KeyCode.Mouse0))
{
cameraMenu.SetActiveRecursively(true);
YourDead.SetActiveRecursively(false);
Score.SetActiveRecursively(false);
Score2.SetActiveRecursively(false);
// All three camera transforms go to the same CamSpawn position, so they start level with one
// another.
Player.transform.position = Spawn.transform.position;
GameCam.transform.position = CamSpawn.transform.position;
CamCurrent.transform.position = CamSpawn.transform.position;
CamAbove.transform.position = CamSpawn.transform.position;
(Player.GetComponent(typeof(StartMenu)) as StartMenu).enabled = true;
(Player.GetComponent(typeof(StartOver)) as StartOver).enabled = false;
// Height is still reset after the component swap, because disabling this component does not stop
// the rest of the current Update.
Height.transform.position = HeightSpawn.transform.position;
}
}
}
