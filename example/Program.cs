// The host's part for the climbing game: builds the scene from the project's scripts, wired as the
// Inspector would, then drives it through the frame loop and prints what the scene holds.
using System;
using UnityEngine;
using UnityEngine.UI;

// Every object is placed at x 0, so the scene's objects differ only in y and, for the cameras, z
// -10.
GameObject Make(string name, string tag, float y, float z = 0, bool active = true)
{
    var go = new GameObject(name) { tag = tag, activeSelf = active };
    go.transform.position = new Vector3(0, y, z);
    return go;
}

// Clears objects, destroys, coroutines, input and saved floats, sets the screen to 800 by 600 and
// the time scale to 1, so the scene below starts from an empty engine.
Engine.Reset();
GameObject menuCamera = Make("MenuCamera", "MainCamera", 0, -10);
menuCamera.AddComponent<Camera>();
Make("StartButton", "Start", 0).AddComponent<BoxCollider>();
// While this camera is inactive, the engine gives its components no Awake, Start or Update.
GameObject playCamera = Make("PlayCamera", "MainCamera", 0, -10, active: false);
playCamera.AddComponent<Camera>();
Camera2D1 follow = playCamera.AddComponent<Camera2D1>();
GameObject text = Make("Text", "Score", 4);
Text label = text.AddComponent<Text>();
Counter counter = text.AddComponent<Counter>();
// Off, so Counter's Update, which adds time to Points, does not run before play; the engine skips
// disabled behaviours.
counter.enabled = false;
GameObject score2 = Make("Score2", "Untagged", 4, active: false);
GameObject title = Make("Play", "Untagged", 2);
GameObject yourDead = Make("YourDead", "Untagged", 0, active: false);
GameObject spawn = Make("Spawn", "Respawn", -3), camSpawn = Make("CamSpawn", "Untagged", 0, -10);
GameObject height = Make("Height", "Untagged", -3), heightSpawn = Make("HeightSpawn", "Untagged", -3);
GameObject camCurrent = Make("CamCurrent", "Untagged", 0, -10), camAbove = Make("CamAbove", "Untagged", 0, -10);

GameObject player = Make("Player", "Player", -3);
Rigidbody2D playerBody = player.AddComponent<Rigidbody2D>();
// The engine's Move never moves a kinematic body, so the velocity set in the loops is only a value
// for scripts to read.
playerBody.isKinematic = true;
player.AddComponent<BoxCollider2D>();
PlayerHook hook = player.AddComponent<PlayerHook>();
StartMenu menu = player.AddComponent<StartMenu>();
StartOver retry = player.AddComponent<StartOver>();
retry.enabled = false;

GameObject wall = Make("Wall", "Wall", -40);
Rigidbody2D wallBody = wall.AddComponent<Rigidbody2D>();
wallBody.isKinematic = true;
// Also kinematic, so Move leaves this upward speed of 10 per second unapplied.
wallBody.velocity = new Vector2(0, 10);
GameObject wallArt = Make("WallArt", "Untagged", -40);
wallArt.transform.parent = wall.transform;
WallKill wallKill = wall.AddComponent<WallKill>();
wallKill.Target = player.transform;
wallKill.myTransform = wall.transform;
wallKill.Wall = wallArt;

follow.Player = player.transform;
// One array shared by StartMenu and PlayerHook, so both see the same two bodies.
Rigidbody2D[] bodies = { playerBody, wallBody };
menu.cameraMenu = menuCamera; menu.cameraPlay = playCamera; menu.Score = text; menu.Score2 = score2;
menu.Play = title; menu.Player = player.transform; menu.Text = text.transform; menu.rigidbodies = bodies;
hook.YourDead = yourDead; hook.Score = text; hook.Score2 = score2; hook.Player = player.transform;
hook.Text = text.transform; hook.cameraPlay = playCamera; hook.rigidbodies = bodies;
retry.YourDead = yourDead; retry.Player = player.transform; retry.cameraMenu = menuCamera; retry.Score = text;
retry.Score2 = score2; retry.Spawn = spawn.transform; retry.Height = height.transform; retry.CamCurrent = camCurrent.transform;
retry.CamAbove = camAbove.transform; retry.CamSpawn = camSpawn.transform; retry.GameCam = playCamera.transform;
retry.HeightSpawn = heightSpawn.transform;

string OnOff(GameObject go) => go.activeInHierarchy ? "on" : "off";
void Print(string step) => Console.WriteLine(
    $"{step,-22}| points {counter.Points} text \"{label.text}\" | camera y {playCamera.transform.position.y:0.00} " +
    $"| health {hook.Health} | menu {OnOff(menuCamera)} play {OnOff(playCamera)} " +
    $"score {OnOff(text)} death {OnOff(yourDead)}");
// The mouse goes to the screen centre, (400, 300) after Reset, and the button is held for exactly
// one Step. ScreenPointToRay turns the centre into a zero offset, so the ray starts at the
// camera's own position, (0, 0, -10) for the menu camera.
void Click()
{
    Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
    Input.SetKey(KeyCode.Mouse0, true);
    Engine.Step();
    Input.SetKey(KeyCode.Mouse0, false);
}

// This Step wakes and starts the active, enabled scripts, so the click's Step finds them started.
Engine.Step();
Click();
Print("1. click Start");

// 180 steps of the default 1/60 s make 3 seconds of game time at time scale 1.
for (int frame = 0; frame < 180; frame++)
{
    playerBody.velocity = new Vector2(0, 4);
    Engine.Step();
}
Print("2. climb 3 seconds");

// Runs at most 600 frames, 10 seconds, and stops on the frame the death object turns active.
for (int frame = 0; frame < 600 && !yourDead.activeSelf; frame++)
{
    playerBody.velocity = new Vector2(0, 4);
    Engine.Step();
}
Print("3. the wall reaches");

Click();
Print("4. click to retry");
