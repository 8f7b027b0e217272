/*
 * Tests the movement controls: a touch stick, a controller, a jet pack, a rolling player, three
 * parkour runners and two shooting scripts. Each test resets the engine, builds a scene, sets
 * input through Input's setters and advances it with Scene.Run or Engine.Step, then checks flags,
 * positions and velocities. The parkour tests share one runner whose four trigger children face
 * four wall boxes; Once switches a single wall on for a few frames, so only the matching trigger
 * can see a wall.
 */
using UnityEngine;
using Xunit;

public class ControlTests
{
    public ControlTests() => Engine.Reset();

    // A player body with LeftStick at (0, 5); a 20-wide "Point" pad at y -3 holding the Stick;
    // Left and Right markers at x -4 and 4; rays reach 2.
    static LeftStick Stick()
    {
        Scene.MainCamera();
        GameObject p = Scene.Make("Player", "Player", 0, 5), pad = Scene.Button("Point", 0, -3);
        p.With<Rigidbody2D>();
        // A 20 by 2 box around (0, -3) spans x -10 to 10 and y -4 to -2, so every pointer position
        // the test uses lands on the pad.
        pad.GetComponent<BoxCollider>().size = new Vector3(20, 2, 1);
        LeftStick s = p.With<LeftStick>();
        s.myTransform = p.transform; s.Point = pad.transform; s.Stick = Scene.Make("Stick", y: -3).transform;
        s.Left = Scene.Make("L", x: -4, y: -3).transform; s.Right = Scene.Make("R", x: 4, y: -3).transform;
        s.Len = 2; s.SideForce = 5; s.JumpForce = 5;
        return s;
    }

    [Fact]
    public void LeftStick_DragOnPointSteersPastFiveAndPushesWhileHeld()
    {
        LeftStick s = Stick();
        Rigidbody2D body = s.GetComponent<Rigidbody2D>();
        Input.SetKey(KeyCode.Mouse0, true);
        Scene.PointAt(new Vector3(0.5f, -3));
        Scene.Run(3); // LL 4.5, LR 3.5: no side
        Assert.True(s.Move && !s.R && !s.L);
        Assert.Equal(0.5f, s.Stick.position.x, 3);
        // 3 is 7 from the Left marker at -4, past five, so R and a positive x velocity are
        // expected.
        Scene.PointAt(new Vector3(3, -3));
        Scene.Run(3); // LL 7
        Assert.True(s.R && body.velocity.x > 0);
        // -3 is 7 from the Right marker at 4, so L takes over from R.
        Scene.PointAt(new Vector3(-3, -3));
        Scene.Run(2); // LR 7
        Assert.True(s.L && !s.R);
        Input.SetKey(KeyCode.Mouse0, false);
        // One frame lets the release take effect before vx is read; the three frames after it must
        // leave the velocity unchanged and the stick back at 0.
        Scene.Run(1);
        float vx = body.velocity.x;
        Scene.Run(3);
        Assert.True(!s.Move && s.Stick.position.x == 0 && body.velocity.x == vx);
    }

    [Fact]
    public void LeftStick_GreyWallsLaunchAwayAndSwitchTimeHoldsOffTheNext()
    {
        LeftStick s = Stick();
        Rigidbody2D body = s.GetComponent<Rigidbody2D>();
        GameObject grey = Scene.Button("Grey", 0, 6.5f);
        Scene.Run(2);
        Assert.True(s.SideL && body.isKinematic);
        Scene.Run(1); // up 5 x 5, left 10 x 5
        Scene.Near(new Vector3(-1, 0.5f), body.velocity);
        Assert.False(s.SideL || body.isKinematic);
        // Moved to 3.5, the wall now sits below the player; for three frames SideR stays off,
        // which the test name puts down to the switch time.
        grey.transform.position = new Vector3(0, 3.5f);
        Scene.Run(3);
        Assert.False(s.SideR || body.isKinematic);
        Scene.Run(2); // the wall below launches to the right
        Scene.Near(new Vector3(0, 1), body.velocity);
    }

    [Fact]
    public void LeftStick_Point2JumpsOnlyWithAHitAhead()
    {
        LeftStick s = Stick();
        Rigidbody2D body = s.GetComponent<Rigidbody2D>();
        Scene.Click(Scene.Button("Point2", 3, 0));
        Scene.Run(2);
        Assert.True(s.U);
        // Ahead sits at (1.5, 5), level with the player, so a hit ahead now exists; U is then
        // expected off with a 0.1 upward velocity.
        Scene.Button("Ahead", 1.5f, 5);
        Scene.Run(2);
        Assert.False(s.U);
        Assert.Equal(0.1f, body.velocity.y, 3);
    }

    [Fact]
    public void XboxController_AxesMoveTheObject()
    {
        XboxController x = Scene.Make("Pad").With<XboxController>();
        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", 0.5f);
        Input.SetAxis("RightStick", -1);
        Engine.Step(0.1f);
        // Each expected coordinate is its axis value times 0.1 s times 30: Horizontal 0.5 gives x
        // 1.5, RightStick -1 gives y -3 and Vertical 1 gives z 3.
        Scene.Near(new Vector3(1.5f, -3, 3), x.transform.position);
    }

    [Fact]
    public void JetPack_PushesUpOncePerListedBody()
    {
        GameObject p = Scene.Make("Jet");
        Rigidbody2D body = p.With<Rigidbody2D>();
        Animation anim = p.With<Animation>();
        Rigidbody2D other = Scene.Make("Other").With<Rigidbody2D>();
        p.With<JetPack>().rigidbodies = new[] { body, other };
        Scene.Run(2);
        Assert.Equal(0.8f, body.velocity.y, 3);
        Assert.Equal(0.8f, other.velocity.y, 3);
        Assert.True(anim.IsPlaying("JetPack"));
    }

    [Fact]
    public void Player2DRotation_TurnsByXSpeedAndMovesForward()
    {
        GameObject p = Scene.Make("Roll");
        Rigidbody2D body = p.With<Rigidbody2D>();
        body.isKinematic = true;
        body.velocity = new Vector2(10, 0);
        p.With<Player2DRotation>().speed = 1;
        Scene.Run(1); // 24 degrees about y, then 1 along the new forward
        // sin 24° is about 0.4067 and cos 24° about 0.9135, so one unit along the turned forward
        // lands at (0.4067, 0, 0.9135).
        Scene.Near(new Vector3(0.4067f, 0, 0.9135f), p.transform.position);
    }

    // The runner; its triggers, children looking along +z at x 0, 2, 4, 6, each with a wall box
    // ahead, off, high enough for every lift unless given a height; B held.
    static BoxCollider[] Walls(out GameObject[] t, out Animation anim, float height = 20)
    {
        anim = Scene.Make("Runner", z: -5).With<Animation>();
        t = new GameObject[4];
        var w = new BoxCollider[4];
        for (int i = 0; i < 4; i++)
        {
            t[i] = Scene.Make("T" + i, x: 2 * i);
            // Setting parent keeps the world place, so the triggers stay at x 0, 2, 4 and 6 and
            // move with the runner when it is lifted.
            t[i].transform.parent = anim.transform;
            w[i] = Scene.Make("W" + i, x: 2 * i, z: 1).With<BoxCollider>();
            w[i].size = new Vector3(1, height, 1);
            // Walls start disabled, and the raycast skips disabled boxes, so Once decides which
            // wall can be hit.
            w[i].enabled = false;
        }
        Input.SetButton("B", true);
        return w;
    }

    static void Once(BoxCollider w, int frames = 1)
    {
        w.enabled = true;
        Scene.Run(frames);
        w.enabled = false;
    }

    static Parkour2 Runner2(out BoxCollider[] w, out Animation anim, float height = 20)
    {
        w = Walls(out GameObject[] t, out anim, height);
        Parkour2 p = anim.gameObject.With<Parkour2>();
        // Matched by x, the walls map as w[0] top, w[1] top far, w[2] bottom and w[3] bottom far.
        p.TriggerTop = t[0]; p.TriggerTopFar = t[1]; p.TriggerBottom = t[2]; p.TriggerBottomFar = t[3];
        return p;
    }

    [Fact]
    public void Parkour_WalksAndVaultsAtALowWallWithB()
    {
        Parkour2 p = Runner2(out BoxCollider[] w, out Animation anim);
        Input.SetButton("B", false);
        Once(w[2]);
        Assert.True(anim.IsPlaying("ParkourWalk") && !p.IsVaulting);
        Input.SetButton("B", true);
        Once(w[2], 3); // B held three frames while the bottom ray hits: one vault, one lift
        Assert.True(p.IsVaulting && anim.IsPlaying("ParkourVault"));
        Assert.Equal(1.2f, p.transform.position.y, 3);
        Scene.Run(45);
        Assert.True(p.IsVaulting);
        Scene.Run(10);
        Assert.True(!p.IsVaulting && anim.IsPlaying("ParkourWalk"));
    }

    [Fact]
    public void Parkour2_KongLiftsClimbLiftsLateLedgeTopBlocksKongForASecond()
    {
        Parkour2 p = Runner2(out BoxCollider[] w, out Animation anim);
        Once(w[3], 3);
        Assert.True(p.IsKonging && anim.IsPlaying("Kong"));
        Assert.Equal(1.4f, p.transform.position.y, 3);
        Once(w[0], 3);
        Assert.True(p.IsClimbing && !p.IsKonging && anim.IsPlaying("ParkourClimb"));
        // The kong lifts to 1.4; the climb keeps 1.4 at first and adds 1 within 45 frames, ending
        // at 2.4.
        Assert.Equal(1.4f, p.transform.position.y, 3);
        Scene.Run(45);
        Assert.False(p.IsClimbing);
        Assert.Equal(2.4f, p.transform.position.y, 3);
        Once(w[1]);
        Assert.True(p.IsAtLedgeTop);
        w[3].enabled = true;
        Scene.Run(45);
        Assert.False(p.IsKonging);
        Scene.Run(10);
        Assert.True(p.IsKonging && !p.IsAtLedgeTop);
    }

    [Fact]
    public void Parkour3_FarWallBlocksTheVaultButNotTheKongFor2_5s()
    {
        BoxCollider[] w = Walls(out GameObject[] t, out Animation anim);
        Parkour3 p = anim.gameObject.With<Parkour3>();
        p.TriggerTop = t[0]; p.TriggerTopFar = t[1]; p.TriggerBottom = t[2]; p.TriggerBottomFar = t[3];
        Once(w[2], 3);
        Assert.True(p.isVaulting && anim.IsPlaying("ParkourVault"));
        Assert.Equal(1.3f, p.transform.position.y, 3);
        Once(w[1]);
        Assert.True(p.farWallHit && !p.isVaulting);
        // With the far wall seen, another bottom hit must leave the height at the vault's 1.3.
        Once(w[2]);
        Assert.Equal(1.3f, p.transform.position.y, 3);
        Once(w[3], 3);
        Assert.True(p.isKonging && anim.IsPlaying("Kong"));
        Assert.Equal(3.2f, p.transform.position.y, 3);
        // The wall is held for 100 frames, then for 30 more; the vault comes back only in the
        // later run, with farWallHit cleared.
        Once(w[2], 100);
        Assert.False(p.isVaulting);
        Once(w[2], 30);
        Assert.True(p.isVaulting && !p.farWallHit);
    }

    [Fact]
    public void Shooting_ShotFliesHitsMovesShooterAndGoes()
    {
        GameObject bullet = Scene.Make("Bullet", x: 50);
        Rigidbody prefab = bullet.With<Rigidbody>();
        bullet.With<BoxCollider>();
        bullet.With<OnCollisionStop>();
        GameObject shooter = Scene.Make("Shooter");
        shooter.With<ShootScript>().projectile = prefab;
        BoxCollider wall = Scene.Make("Wall", z: 5.1f).With<BoxCollider>();
        GameObject shot = Fire();
        Assert.Equal(10, shot.GetComponent<Rigidbody>().velocity.z);
        Scene.Run(30);
        // This is false once the shot is destroyed, since the engine's Object converts to false
        // when destroyed.
        Assert.False(shot);
        Scene.Near(new Vector3(0, 1, 4.2f), shooter.transform.position);
        wall.enabled = false;
        shot = Fire();
        Scene.Run(240);
        Assert.True(shot);
        Scene.Run(10);
        Assert.False(shot);
    }

    // Fire1 held for one frame; the shot it made.
    static GameObject Fire()
    {
        Input.SetButton("Fire1", true);
        Scene.Run(1);
        Input.SetButton("Fire1", false);
        // Find returns only live, active objects, so a destroyed earlier shot is passed over and
        // the new clone is found.
        return GameObject.Find("Bullet(Clone)");
    }

    static GameObject Shot3(float y)
    {
        GameObject s = Scene.Make("Shot", y: y);
        s.With<Rigidbody>();
        s.With<BoxCollider>();
        s.With<OnCollisionStop3>();
        return s;
    }

    [Fact]
    public void OnCollisionStop3_HitPushesShooterGoesAfter1_5sOutOfBandGoesAtOnce()
    {
        Rigidbody body = Scene.Make("Shooter").With<Rigidbody>();
        body.mass = 100;
        Scene.Make("Wall", y: 2, z: 0.5f).With<BoxCollider>();
        GameObject shot = Shot3(2), low = Shot3(-1), high = Shot3(12);
        Scene.Run(2);
        // Shots at y -1 and 12 are expected gone after two frames; the one at y 2, level with the
        // wall, turns kinematic.
        Assert.True(!low && !high && shot.GetComponent<Rigidbody>().isKinematic);
        Scene.Near(new Vector3(0, 0.05f, 0.05f), body.velocity);
        Scene.Run(70);
        Assert.True(shot);
        Scene.Run(10);
        Assert.False(shot);
    }
}
