/*
 * Drives the climbing game's scripts through whole engine steps and checks their effects on
 * objects, cameras, score text, bodies and stored settings. Each test builds its own scene after a
 * reset, sets input through the Input setters, steps Engine or clicks Scene buttons, and asserts
 * the state that follows. Destroyed objects are checked with == null, which the engine's Object
 * treats as true once an object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class ClimbTests
{
    public ClimbTests() => Engine.Reset();

    [Fact]
    public void JumpOnRespawn_SpawnsPlayerAndGun()
    {
        Scene.MainCamera();
        GameObject target = Scene.Button("Wall"), menuCam = Scene.Make("MenuCam");
        SpawnByJump spawner = Scene.Make("Spawner").With<SpawnByJump>();
        spawner.cameraMenu = menuCam;
        spawner.Spawn = Scene.Make("Spawn", "Finish").transform;
        spawner.SpawnGun = Scene.Make("Gun").transform;
        spawner.myTransform = At(2, 3);
        // Jump is held but nothing is tagged Respawn yet, so the menu camera must stay on and no
        // clone may appear.
        Input.SetButton("Jump", true);
        Engine.Step();
        Assert.True(menuCam.activeSelf && GameObject.Find("Spawn(Clone)") == null);

        target.tag = "Respawn";
        // Releasing first matters: SetButton records a new press only when the name was not
        // already held, so a second true without the false would register no press.
        Input.SetButton("Jump", false);
        Input.SetButton("Jump", true);
        Scene.Run(2); // one press held two frames: one spawn
        Assert.False(menuCam.activeSelf);
        // Two objects are tagged Finish: the Spawn original and its clone, which copies the tag.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Finish").Length);
        Near(new Vector3(2, 3), GameObject.Find("Spawn(Clone)").transform.position);
        Near(new Vector3(2, 3), GameObject.Find("Gun(Clone)").transform.position);
    }

    [Fact]
    public void Counter_CountsSecondsAndTakesSwarmKills()
    {
        GameObject score = Scene.Make("Text", "Score");
        Text text = score.With<Text>();
        score.With<Counter>();
        Scene.Make("Center", "Center", 9);
        Scene.Make("Player", "Player").With<BoxCollider2D>();
        GameObject enemy = Scene.Make("Enemy", "Enemy", 0, 0.5f);
        enemy.With<Rigidbody2D>();
        enemy.With<BoxCollider2D>().isTrigger = true;
        EnemySwarm swarm = enemy.With<EnemySwarm>();
        swarm.Left = swarm.Right = swarm.Up = swarm.Down = enemy.transform;
        Engine.Step(1);
        Assert.Equal("11", text.text); // 10 for the kill, 1 for the second
        Assert.True(enemy == null);
    }

    [Fact]
    public void Camera2D1_KeepsPlayerHeight()
    {
        Transform player = At(1, 7);
        Camera2D1 follow = Scene.Make("Cam", x: 3, z: -10).With<Camera2D1>();
        follow.Player = player;
        Engine.Step();
        // x and z keep the camera's own 3 and -10, while y follows the player, first 7 and then
        // -2.
        Near(new Vector3(3, 7, -10), follow.transform.position);
        player.position = new Vector3(0, -2);
        Engine.Step();
        Near(new Vector3(3, -2, -10), follow.transform.position);
    }

    [Fact]
    public void WallDamageKills_ClickRetries()
    {
        GameObject player = Scene.Make("Player", "Player"), wall = Scene.Make("Wall", "Wall", 0, 1);
        Rigidbody2D body = player.With<Rigidbody2D>();
        PlayerHook hook = player.With<PlayerHook>();
        StartMenu menu = player.With<StartMenu>();
        StartOver retry = player.With<StartOver>();
        // Menu and retry start disabled; the death is expected to enable retry.
        menu.enabled = retry.enabled = false;
        GameObject score = Scene.Make("Score"), score2 = Scene.Make("Score2"), dead = Scene.Make("YourDead", active: false);
        GameObject playCam = Scene.Make("PlayCam", y: 5), menuCam = Scene.Make("MenuCam", active: false), text = Scene.Make("Text");
        text.With<Text>();
        Counter counter = text.With<Counter>();
        WallKill kill = wall.With<WallKill>();
        kill.Target = player.transform; kill.myTransform = wall.transform; kill.theDamage = 50; kill.Wall = Scene.Make("WallArt");
        hook.YourDead = retry.YourDead = dead; hook.Score = retry.Score = score; hook.Score2 = retry.Score2 = score2;
        hook.Player = retry.Player = player.transform; hook.Text = text.transform; hook.cameraPlay = playCam; hook.rigidbodies = new[] { body };
        retry.cameraMenu = menuCam; retry.GameCam = playCam.transform; retry.Spawn = At(0, -3); retry.CamSpawn = At(0, -1);
        retry.CamCurrent = At(0, 9); retry.CamAbove = At(0, 9); retry.Height = At(0, 9); retry.HeightSpawn = At(0, -2);

        Engine.Step();
        // Each step the wall hits for theDamage 50: one step leaves 50, and the second reaches 0
        // and kills.
        Assert.Equal(50, hook.Health);
        Engine.Step();
        Assert.True(wall == null && body.isKinematic && dead.activeSelf && retry.enabled);
        Assert.False(score.activeSelf || score2.activeSelf || counter.enabled || playCam.activeSelf);
        Assert.Equal(100, hook.Health); // full again for the next run

        // Mouse0 counts as both held and newly pressed for the next step.
        Input.SetKey(KeyCode.Mouse0, true);
        Engine.Step();
        Assert.True(menuCam.activeSelf && menu.enabled);
        Assert.False(dead.activeSelf || retry.enabled || score.activeSelf);
        Near(new Vector3(0, -3), player.transform.position);
        foreach (Transform cam in new[] { playCam.transform, retry.CamCurrent, retry.CamAbove }) Near(new Vector3(0, -1), cam.position);
        Near(new Vector3(0, -2), retry.Height.position);
    }

    [Fact]
    public void Mobile_AudioPauseAdDeathMenuAndClimberAfter10s()
    {
        Camera cam = Scene.MainCamera();
        Camera2D1 follow = cam.gameObject.With<Camera2D1>();
        Climber climber = cam.gameObject.With<Climber>();
        // Climber starts off; it is expected to switch on only 10 s after the menu click.
        climber.enabled = false;
        GameObject player = Scene.Make("Player", "Player"), text = Scene.Make("Text");
        Rigidbody2D body = player.With<Rigidbody2D>();
        DistanceJoint2D joint = player.With<DistanceJoint2D>();
        PlayerHook1 h = player.With<PlayerHook1>();
        text.With<Text>();
        Counter counter = text.With<Counter>();
        Rigidbody2D wall = Scene.Make("Wall", "Wall", 9).With<Rigidbody2D>();
        GameObject on = Scene.Button("AudioOn", -4, 3), off = Scene.Button("AudioOff", -4, 3), pause = Scene.Button("Pause", 4, 3);
        follow.Player = h.Player = player.transform;
        h.AON = on; h.AOF = off; h.Play = Scene.Button("Play", 4, -3); h.Menu = Scene.Button("Menu", 0, -3);
        h.Play.SetActive(false); h.Menu.SetActive(false);
        h.Ads = Scene.Make("Ads"); h.AdStart = true; h.PS = Scene.Make("PS"); h.prefab = Scene.Make("Boom").transform;
        h.Score = Scene.Make("Score"); h.Score2 = Scene.Make("Score2", active: false); h.Text = text.transform;
        h.rigidbodies = new[] { body, wall };
        h.spawn = At(-1, 0); h.spawn2 = At(1, 0); h.Cam = At(0, 8); h.Height = At(0, 8); h.TheCam = cam.transform;

        Engine.Step(); // nothing stored: sound off
        Assert.True(AudioListener.volume == 0 && off.activeSelf && !on.activeSelf);
        Scene.Click(off);
        Assert.True(AudioListener.volume == 1 && PlayerPrefs.GetFloat("AUD") == 1 && on.activeSelf && !off.activeSelf && !h.Ads.activeSelf);
        Scene.Click(on);
        Assert.True(AudioListener.volume == 0 && PlayerPrefs.GetFloat("AUD") == 0 && off.activeSelf);
        Scene.Click(pause);
        Assert.True(h.Play.activeSelf && Time.timeScale == 0);
        Scene.Click(h.Play);
        Assert.True(!h.Play.activeSelf && Time.timeScale == 1);

        // The damage arrives by SendMessage with 100, the full health. With the default option a
        // missing receiver would only log an error, so the assertions below are what catch it.
        player.SendMessage("ApplyDammage", 100);
        Assert.True(h.Deads && h.Health == 100 && h.Menu.activeSelf && h.Score2.activeSelf && h.Ads.activeSelf && body.isKinematic);
        Assert.False(joint.enabled || h.PS.activeSelf || follow.enabled || h.Score.activeSelf || counter.enabled);
        Near(new Vector3(-1, 0), player.transform.position);
        Assert.NotNull(GameObject.Find("Boom(Clone)"));

        // The menu click restarts a run: the wall is destroyed, and the play objects, the camera
        // follow and the counter come back.
        Scene.Click(h.Menu);
        Assert.True(wall == null && h.PS.activeSelf && follow.enabled && h.Score.activeSelf && counter.enabled);
        Assert.False(body.isKinematic || h.Ads.activeSelf || h.Score2.activeSelf || h.Menu.activeSelf || h.Deads);
        Near(new Vector3(1, 0), h.Cam.position);
        Near(new Vector3(-1, 0), h.Height.position);
        // Nine one-second steps leave the climber off and the tenth turns it on, so the switch
        // falls between 9 and 10 s after the click.
        for (int s = 0; s < 9; s++) Engine.Step(1);
        Assert.False(climber.enabled); // 9 s after the click
        Engine.Step(1);
        Assert.True(climber.enabled);
    }

    [Fact]
    public void StoredSoundOn_AppliedAtStart()
    {
        Scene.MainCamera();
        // The stored 1 and a volume forced to 0 mean the start-up step must read the stored
        // setting to reach volume 1.
        PlayerPrefs.SetFloat("AUD", 1);
        AudioListener.volume = 0;
        PlayerHook1 h = Scene.Make("Player").With<PlayerHook1>();
        h.AON = Scene.Make("On", active: false);
        h.AOF = Scene.Make("Off");
        Engine.Step();
        Assert.True(AudioListener.volume == 1 && h.AON.activeSelf && !h.AOF.activeSelf);
    }
}
