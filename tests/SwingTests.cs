/*
 * Tests the player's swing, grapple, hook, speed-gauge and laser scripts: they build objects with
 * the Scene helpers, drive input with Press, Release, Click, PointAt and Input.SetKey, advance
 * time with Engine.Step, and then check which components, flags and positions result. Each test
 * starts from Engine.Reset in the constructor, so one test's scene, input or time scale does not
 * carry into the next. Swinger and Swing share one player layout, with the swing marks at a radius
 * of 5 around the origin, and most expected velocities assume the 0.02 s default step.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class SwingTests
{
    /// <summary>
    /// xUnit builds a new instance of this class for each test, so this reset runs before every
    /// test.
    /// </summary>
    public SwingTests() => Engine.Reset();

    /// <summary>
    /// The 0.02 s default is what the velocity checks rely on: a push of 40 over one step gives 40
    /// x 0.02 = 0.8.
    /// </summary>
    static void Step(float dt = 0.02f) => Engine.Step(dt);

    static Rigidbody2D Body(GameObject p) => p.GetComponent<Rigidbody2D>();

    // A player as the swing scripts expect it: body, joint, the three pushes and Gun2D, all off.
    static GameObject Swinger(float x, float y, float vx = 0, float vy = 0)
    {
        GameObject p = Scene.Make("Player", "Player", x, y);
        p.With<Rigidbody2D>().velocity = new Vector2(vx, vy);
        // A chained assignment returns the assigned value, so false reaches the joint and all
        // three pushes; the swing scripts are expected to turn them on.
        p.With<DistanceJoint2D>().enabled = p.With<RoundLeft>().enabled = p.With<RoundRight>().enabled = p.With<RoundUp>().enabled = false;
        Gun2D gun = p.With<Gun2D>();
        // Spawn is the player itself, so the gun has a transform to turn toward once a swing turns
        // it on.
        gun.Spawn = p.transform;
        gun.enabled = false;
        return p;
    }

    // A swing script on p, its marks 5 units around the origin, and a rope.
    static T Swing<T>(GameObject p, string up = "UpAnchor") where T : MonoBehaviour, new()
    {
        T s = p.With<T>();
        Set(s, "myTransform", p.transform);
        Set(s, "Left", At(-5, 0)); Set(s, "Right", At(5, 0)); Set(s, up, At(0, 5)); Set(s, "Downs", At(0, -5));
        // GetField without flags finds only public fields, and ?. skips the rope for any script
        // that has no public Rope field.
        s.GetType().GetField("Rope")?.SetValue(s, Scene.Make("Rope", active: false));
        return s;
    }

    [Fact]
    public void MouseSwing_AttachesPicksSideReleases()
    {
        Scene.MainCamera();
        GameObject o = Scene.Button("Obstacle", 0, 3), p = Swinger(2, 1);
        RoundAbout r = Swing<RoundAbout>(p, "Ups");
        Press(o, 0.062f); // SwitchTime 1 - 0.062 x 15 = 0.07: inside the sampling window
        Assert.True(On<DistanceJoint2D>(p) && r.Center && r.Point == o.transform);
        Assert.True(On<RoundRight>(p) && !On<RoundLeft>(p)); // right side, high
        Step();
        Near(new Vector3(0, 0.8f), Body(p).velocity); // 40 along local up for one step
        Release();
        Assert.False(On<DistanceJoint2D>(p) || r.Center || r.Rights || On<RoundRight>(p) || On<RoundLeft>(p));
    }

    [Fact]
    public void SideSampledOnlyInWindow_LeftLowPicksRoundLeft()
    {
        Scene.MainCamera();
        GameObject o = Scene.Button("Obstacle", 0, 3), p = Swinger(-2, -1);
        Swing<RoundAbout>(p, "Ups");
        // A press with the default hold lands outside the sampling window, so the joint attaches
        // but neither side push is picked until the press at 0.062 below.
        Press(o); // SwitchTime 0.75
        Assert.True(On<DistanceJoint2D>(p) && !On<RoundLeft>(p) && !On<RoundRight>(p));
        Release();
        Press(o, 0.062f);
        Assert.True(On<RoundLeft>(p) && !On<RoundRight>(p));
        Body(p).velocity = new Vector2(0, 0);
        Step();
        Near(new Vector3(0, -0.8f), Body(p).velocity); // 40 along local down for one step
    }

    [Fact]
    public void ThrustSwing_AttachesThrustsReleases()
    {
        Scene.MainCamera();
        // The player starts at (2,1) moving (-3,-2), right of and below the obstacle at (0,3).
        GameObject o = Scene.Button("Obstacle", 0, 3), red = Scene.Button("TheRed", 0, -3), p = Swinger(2, 1, -3, -2);
        RoundAbout1 r = Swing<RoundAbout1>(p);
        Press(o, 0.016f);
        for (int k = 0; k < 3; k++) Step(0.016f); // SwitchTime 0.76, 0.52, 0.28, 0.04: sampled
        Assert.True(On<DistanceJoint2D>(p) && r.Rope.activeSelf && r.Center && On<Gun2D>(p));
        Assert.True(On<RoundRight>(p) && !On<RoundLeft>(p)); // up near, right side, moving left and down
        Scene.PointAt(red.transform.position);
        Step();
        Assert.True(On<RoundUp>(p) && r.UpThrusterEngaged);
        Release();
        Assert.False(On<DistanceJoint2D>(p) || r.Rope.activeSelf || r.Center || On<Gun2D>(p) || On<RoundRight>(p));
        Assert.True(On<RoundUp>(p)); // the thrust outlasts the release
        Body(p).velocity = new Vector2(0, 0);
        Step();
        Near(new Vector3(0, 0.8f), Body(p).velocity); // 40 up for one step
        // At 30 upward the next step turns the up thrust off again; this checks the cutoff and not
        // the release.
        Body(p).velocity = new Vector2(0, 30);
        Step();
        Assert.False(On<RoundUp>(p) || r.UpThrusterEngaged);
        Body(p).velocity = new Vector2(0, 5);
        Press(red);
        Assert.False(On<RoundUp>(p)); // TheRed only below 5
    }

    [Fact]
    public void SixteenRules_PickThePush()
    {
        Scene.MainCamera();
        GameObject o = Scene.Button("Obstacle", 0, 3), p = Swinger(0, 0);
        Swing<RoundAbout1>(p);
        // The nested loops give k = 8 for y=-1, + 4 for x=2, + 2 for vx=3, + 1 for vy=-2; for
        // example k=5 is y=1, x=2, vx=-3, vy=-2, which expects 'R'.
        const string want = "LLRLLRRRRLRLLRLR"; // anchor up/down x side L/R x moving L/R x moving up/down
        int k = 0;
        foreach (float y in new[] { 1f, -1f }) foreach (float x in new[] { -2f, 2f })
        foreach (float vx in new[] { -3f, 3f }) foreach (float vy in new[] { 2f, -2f })
        {
            // Releasing first makes each of the 16 presses start unattached, so no case inherits
            // the previous one's push.
            Release();
            p.transform.position = new Vector3(x, y);
            Body(p).velocity = new Vector2(vx, vy);
            Press(o, 0.062f);
            Assert.True(On<RoundLeft>(p) == (want[k] == 'L') && On<RoundRight>(p) == (want[k] == 'R'), $"rule {k}");
            k++;
        }
    }

    [Fact]
    public void RightStick_TriggerThenPoint2Attaches_RedThrusts()
    {
        Scene.MainCamera();
        GameObject point2 = Scene.Button("Point2", -3, 3), p = Swinger(2, 1, 3, 2);
        GameObject ob = Scene.Make("Ob", "Obstacle", 2, 1.5f), red = Scene.Make("Red", "TheRed", 9, 0);
        p.With<BoxCollider>();
        // Ob sits 0.5 above the player and TheRed far off at x 9; both are triggers, so the
        // player's 3D box only overlaps Ob at the start.
        ob.With<BoxCollider>().isTrigger = red.With<BoxCollider>().isTrigger = true;
        RightStick r = Swing<RightStick>(p, "Ups");
        r.Hook = At(0, 0);
        r.Point = At(0, -4);
        // After one step the overlap should flag IN and move Point from its mark at (0,-4) onto
        // Ob.
        Step();
        Assert.True(r.IN && r.Point == ob.transform);
        Press(point2, 0.062f);
        Assert.True(r.UPZ2 && On<DistanceJoint2D>(p) && r.Rope.activeSelf && r.Center && On<Gun2D>(p));
        Assert.True(On<RoundRight>(p) && !On<RoundLeft>(p)); // up near, right side, moving right and up
        // Moving TheRed onto the player gives the trigger overlap that sets UPZ; moving it back to
        // x 9 clears both UPZ and the up push.
        red.transform.position = p.transform.position;
        Step();
        Assert.True(r.UPZ && On<RoundUp>(p));
        red.transform.position = new Vector3(9, 0);
        Step();
        Assert.False(r.UPZ || On<RoundUp>(p));
        Release();
        Assert.False(On<DistanceJoint2D>(p) || r.Rope.activeSelf || r.Center || On<Gun2D>(p) || On<RoundRight>(p));
    }

    [Fact]
    public void SpaceSwing_HooksOnTrigger_SwingsLetsGoBeyondApart()
    {
        // The hook starts inactive at x 9; the first step should turn it on and pull it onto Ob.
        GameObject p = Swinger(2, 1, 3, 2), hook = Scene.Make("Hook", x: 9, active: false), ob = Scene.Make("Ob", "Obstacle", 2, 1.5f);
        p.With<BoxCollider2D>();
        ob.With<BoxCollider2D>().isTrigger = true;
        RoundAbout2 r = Swing<RoundAbout2>(p);
        // Apart 5 is the distance at which the hook lets go; smooth 50 over a 0.02 s step covers
        // the whole gap in one frame.
        r.Hook = hook.transform; r.Point = At(9, 9); r.Apart = 5; r.smooth = 50;
        Step();
        Assert.True(r.Center && hook.activeSelf && r.Point == ob.transform);
        Near(ob.transform.position, hook.transform.position); // 0.02 s x smooth 50: all the way
        Input.SetKey(KeyCode.Space, true);
        // A 0.062 step lands inside the side-sampling window, as the presses at 0.062 do in the
        // mouse tests.
        Step(0.062f);
        Assert.True(On<Gun2D>(p) && On<DistanceJoint2D>(p) && r.Rope.activeSelf);
        Assert.True(On<RoundRight>(p) && !On<RoundLeft>(p)); // up near, right side, moving right and up
        Input.SetKey(KeyCode.Space, false);
        Step();
        Assert.True(r.Center && !On<DistanceJoint2D>(p) && !r.Rope.activeSelf && !On<RoundRight>(p) && !On<Gun2D>(p));
        Input.SetKey(KeyCode.Space, true);
        Step();
        Assert.True(On<DistanceJoint2D>(p)); // Center outlived the release
        // At (9,1) the player is over 7 from Ob at (2,1.5), beyond Apart 5, so the hook and Center
        // both drop.
        p.transform.position = new Vector3(9, 1);
        Step();
        Assert.False(hook.activeSelf || r.Center);
    }

    // The speed gauge with its lamps, reading the player's body and sending V to cam.
    static SpeedInfluxer Gauge(GameObject player, GameObject cam)
    {
        SpeedInfluxer s = Scene.Make("Gauge").With<SpeedInfluxer>();
        s.Player = player.transform;
        s.CameraTransform = cam.transform;
        s.Fire = Scene.Make("Fire").With<ParticleSystem>().transform;
        s.Power3 = Scene.Make("Power3"); s.Power2 = Scene.Make("Power2"); s.Power1 = Scene.Make("Power1"); s.PowU = Scene.Make("PowU");
        return s;
    }

    [Fact]
    public void AutoHook_NearestObstacleSwingAndBonusJump()
    {
        GameObject p = Scene.Make("Player", "Player"), cam = Scene.Make("Cam", z: -10);
        Rigidbody2D body = p.With<Rigidbody2D>();
        DistanceJoint2D joint = p.With<DistanceJoint2D>();
        joint.distance = 5;
        // Near is 5 from the player at the origin and Far is 30 away; the hook is expected at
        // Near.
        Scene.Make("Near", "Obstacle", 3, 4);
        Scene.Make("Far", "Obstacle", 30, 0);
        Climber c = cam.With<Climber>();
        // Apart 10 covers Near but not Far.
        c.Player = p.transform; c.Hook = At(0, -9); c.Up = At(0, 5); c.Down = At(0, -5); c.Apart = 10; c.Hooky = 2; c.Smoo = 0.5f;
        c.Hook2 = Scene.Make("Hook2", active: false); c.Rope = Scene.Make("Rope", active: false);
        Gauge(p, cam);
        Step();
        Near(new Vector3(3, 4), c.Hook.position);
        Assert.True(c.Hook2.activeSelf);
        // With the player at rest, the gauge's first target is 16, the same start value as step 0
        // of the TargetSpeed table.
        Assert.Equal(16, c.Velocity); // V from the gauge
        Input.SetKey(KeyCode.Mouse0, true);
        Step();
        Assert.True(c.Rope.activeSelf && joint.enabled);
        // Hooking sets the rope length to 4.5, down from the 5 set above.
        Assert.Equal(4.5f, joint.distance, 3);
        Near(new Vector3(0, 16), body.velocity);
        Input.SetKey(KeyCode.Mouse0, false);
        Input.SetKey(KeyCode.Mouse1, true);
        // Bonus is set and the body moving (5,-3) before the right-button jump, which should
        // replace that velocity with straight up at 16.
        c.Bonus = true;
        body.velocity = new Vector2(5, -3);
        Engine.Step(1 / 60f); // the press frame has no physics step
        Engine.Step(1 / 60f);
        Near(new Vector3(0, 16), body.velocity);
        Assert.False(c.Rope.activeSelf || joint.enabled);
        // The player sits 9 from Near at (3,4), so the bonus reel-in below has a gap of 9 - 5 = 4
        // to work from.
        p.transform.position = new Vector3(3, -5); // 9 from the near obstacle, at rest
        body.velocity = new Vector2(0, 0);
        Step();
        Input.SetKey(KeyCode.Mouse0, true);
        Step();
        // 4 x 0.1 x 0.02 = 0.008, and 4.5 - 0.008 = 4.492.
        Assert.Equal(4.492f, joint.distance, 3); // bonus reel-in: (9 - 5) x 0.1 x 0.02 shorter
    }

    [Fact]
    public void SpeedGauge_ShowsBandRaisesTargetSendsV()
    {
        GameObject p = Scene.Make("Player"), cam = Scene.Make("Cam");
        p.With<Rigidbody2D>().velocity = new Vector2(12, 16); // speed 20
        Climber c = cam.With<Climber>();
        // The climber is disabled so it only receives V from the gauge and does not move anything
        // itself.
        c.enabled = false;
        SpeedInfluxer s = Gauge(p, cam);
        s.MAX = 30; s.Plus = 1;
        ParticleSystem.EmissionModule fire = s.Fire.GetComponent<ParticleSystem>().emission;
        // A nonzero emission rate is set first so the check below shows the gauge writing 0.
        fire.rate = new ParticleSystem.MinMaxCurve { constantMax = 10 };
        Engine.Step();
        Assert.Equal(0, fire.rate.constantMax);
        Assert.True(s.Power3.activeSelf && !s.PowU.activeSelf);
        // Target 17 is the start value of 16 plus one step of Plus 1; the climber receives the
        // same value.
        Assert.Equal(17, s.TargetSpeed, 3);
        Assert.Equal(17, c.Velocity, 3);
    }

    [Fact]
    public void Bands_From20_19_17_AndBelow()
    {
        GameObject p = Scene.Make("Player");
        SpeedInfluxer s = Gauge(p, Scene.Make("Cam"));
        // Lamp k should be the only lamp lit at speeds[k]: 20 lights Power3, 19 Power2, 17 Power1,
        // and 16.9 falls below every band to PowU.
        GameObject[] lamps = { s.Power3, s.Power2, s.Power1, s.PowU };
        float[] speeds = { 20, 19, 17, 16.9f };
        p.With<Rigidbody2D>();
        for (int n = 0; n < 4; n++)
        {
            Body(p).velocity = new Vector2(0, speeds[n]);
            Engine.Step();
            for (int k = 0; k < 4; k++) Assert.True(lamps[k].activeSelf == (k == n), $"speed {speeds[n]}: {lamps[k].name}");
        }
    }

    [Fact]
    public void TargetSpeed_RisesCapsDropsEasesWhileHeldResets()
    {
        GameObject p = Scene.Make("Player");
        Rigidbody2D body = p.With<Rigidbody2D>();
        SpeedInfluxer s = Gauge(p, Scene.Make("Cam"));
        s.MAX = 30; s.Plus = 1;
        // Each want entry is TargetSpeed after one 0.5 s step at speed[n]: it climbs by Plus to 18
        // and stays there even at 35, climbs to 22 and stays there at 19, falls to 21 at 18, moves
        // only 0.1 while Mouse0 is held, and returns to 16 and then 17 once speed drops to 14.
        float[] speed = { 0, 15, 15, 15, 35, 19, 19, 19, 19, 19, 18, 18, 18, 14, 15, 15 };
        float[] want = { 16, 17, 18, 18, 18, 19, 20, 21, 22, 22, 21, 21, 20.9f, 16, 17, 17 };
        // H marks the steps where Mouse0 is held during that step.
        const string held = "...........HH..H";
        for (int n = 0; n < speed.Length; n++)
        {
            body.velocity = new Vector2(0, speed[n]);
            Input.SetKey(KeyCode.Mouse0, held[n] == 'H');
            Step(0.5f);
            Assert.True(System.Math.Abs(want[n] - s.TargetSpeed) < 1e-3, $"step {n}: {s.TargetSpeed}");
        }
    }

    [Fact]
    public void HookButtons_LerpHookAudioPausePlay()
    {
        Scene.MainCamera();
        // AudioOn and AudioOff share one spot, and AudioOff starts inactive, so each click reaches
        // only the button that is showing.
        GameObject o = Scene.Button("Obstacle", 0, 3), audioOn = Scene.Button("AudioOn", -4, 3), audioOff = Scene.Button("AudioOff", -4, 3);
        GameObject pause = Scene.Button("Pause", 4, 3), menus = Scene.Make("Menus", active: false), play = Scene.Button("Play", 4, -3);
        play.transform.parent = menus.transform;
        audioOff.SetActive(false);
        GameObject p = Swinger(2, 1);
        RoundAbout1 swing = Swing<RoundAbout1>(p);
        Hook2 h = Scene.Make("Hook", x: 4, y: -1).With<Hook2>();
        // The hook starts at (4,-1); at smooth 30 over a 1/60 s step it covers half the gap toward
        // the obstacle at (0,3), which gives (2,1).
        h.smooth = 30; h.myTransform = p.transform; h.Player = p; h.Rope = Scene.Make("HookRope", active: false);
        h.AudioOn = audioOn; h.AudioOff = audioOff; h.Menus = menus; h.Pa = pause;
        Scene.PointAt(o.transform.position);
        Engine.Step();
        Near(new Vector3(2, 1), h.transform.position); // halfway: 1/60 s x smooth 30
        Scene.PointAt(new Vector3(-6, -4));
        Input.SetKey(KeyCode.Mouse0, true);
        // Error output is captured so the step over empty sky can be shown to log nothing, then
        // restored so later output is not swallowed.
        System.IO.TextWriter stderr = System.Console.Error, log = new System.IO.StringWriter();
        System.Console.SetError(log);
        Engine.Step(); // held over empty sky: nothing to hook, no error
        System.Console.SetError(stderr);
        Assert.True(log.ToString() == "" && !h.Hook);
        Press(o);
        Engine.Step();
        Assert.True(h.Hook && h.Rope.activeSelf && On<DistanceJoint2D>(p));
        // (1,2) is the point halfway from (2,1) toward the obstacle, reached on the press frame.
        Near(new Vector3(1, 2), h.transform.position); // no lerp while hooked
        Release();
        Assert.False(h.Hook || On<DistanceJoint2D>(p));
        Scene.Click(audioOn);
        Assert.True(!audioOn.activeSelf && audioOff.activeSelf);
        Scene.Click(audioOff);
        Assert.True(audioOn.activeSelf && !audioOff.activeSelf);
        Scene.Click(pause);
        // Pausing should show the menus, hide the pause button, disable the swing script and stop
        // time; Play undoes each of these.
        Assert.True(h.Pause && menus.activeSelf && !pause.activeSelf && !swing.enabled && Time.timeScale == 0);
        Scene.Click(o);
        Assert.False(h.Hook); // no hooking while paused
        Scene.Click(play);
        Assert.True(!h.Pause && !menus.activeSelf && pause.activeSelf && swing.enabled && Time.timeScale == 1);
    }

    [Fact]
    public void GrapplingHook_LerpsToClickHoldsReturns()
    {
        Scene.MainCamera();
        GameObject o = Scene.Button("Obstacle", 4, 2), wall = Scene.Button("Wall", -4, 2), laser = Scene.Make("Laser");
        LineRenderer line = laser.With<LineRenderer>();
        GrapplingHook g = Scene.Make("Grapple").With<GrapplingHook>();
        // The grapple rests at Spawn (0,-1) and moves half of each remaining gap per 1/60 s step
        // at smooth 30 toward the obstacle at (4,2).
        g.smooth = 30; g.Spawn = At(0, -1); g.laser = laser.transform;
        Engine.Step();
        Near(new Vector3(0, -1), g.transform.position);
        Press(o);
        Assert.True(g.Hook && line.enabled);
        Near(new Vector3(2, 0.5f), g.transform.position); // halfway to the clicked point
        Engine.Step();
        Near(new Vector3(3, 1.25f), g.transform.position); // and half the rest while held
        Release();
        Assert.False(g.Hook || line.enabled);
        Near(new Vector3(0, -1), g.transform.position);
        // Clicking a Wall must not hook or show the laser.
        Scene.Click(wall);
        Assert.False(g.Hook || line.enabled);
    }

    [Fact]
    public void GrappleVariants_JointGunForceSideBoostLimitSwitch()
    {
        Camera cam = Scene.MainCamera();
        GameObject o = Scene.Button("Obstacle", 3, 0), p1 = Swinger(0, 0), p2 = Swinger(0, 0), p3 = Swinger(3, 0);
        // Each grapple gets its own disabled gun aimed at the obstacle, so pressing it can be seen
        // to turn that gun on.
        Transform Gun() { Gun2D g = Scene.Make("Gun").With<Gun2D>(); g.Spawn = o.transform; g.enabled = false; return g.transform; }
        GrappleTooFar far = p1.With<GrappleTooFar>();
        GrappleDistance close = p1.With<GrappleDistance>();
        Enemy2DSlowDown slow = p1.With<Enemy2DSlowDown>();
        // Target at (10,0) is far from p1 at the origin; moving it to (3,0) at the end flips far
        // off, close on and slow.close true.
        far.enabled = false; far.myTransform = slow.myTransform = p1.transform; far.gun = Gun(); slow.Target = At(10, 0);
        GrappleDistance2 d2 = p2.With<GrappleDistance2>();
        d2.myTransform = p2.transform; d2.gun = Gun(); d2.Thecamera = cam.transform;
        foreach (var (side, x, y) in new[] { ("left", -1, 0), ("right", 1, 0), ("top", 0, 1), ("Bottom", 0, -1) })
            for (int k = 1; k <= 3; k++) Set(d2, side + new[] { "", "Close", "Middle", "Far" }[k], At(x * k, y * k));
        GrappleDistance3 d3 = p3.With<GrappleDistance3>();
        d3.myTransform = p3.transform; d3.gun = Gun(); d3.Thecamera = cam.transform; d3.leftSide = At(-2, 0); d3.rightSide = At(2, 0);
        // p3 at (3,0) is nearer rightSide at (2,0) than leftSide at (-2,0), so it should take this
        // 30 degree turn.
        d3.rightSide.rotation = Quaternion.Euler(0, 0, 30);
        GrappleLimit limit = Scene.Make("Limit", y: -2).With<GrappleLimit>();
        limit.smooth = 30;
        GameObject[] players = { p1, p2, p3 }, guns = { far.gun.gameObject, d2.gun.gameObject, d3.gun.gameObject };

        Engine.Step();
        Assert.True(far.enabled && !close.enabled && !slow.close);
        Press(o);
        for (int k = 0; k < 3; k++) Assert.True(On<DistanceJoint2D>(players[k]) && On<Gun2D>(guns[k]), $"grapple {k + 1}");
        Assert.True(d2.XFar && !d2.XClose && !d2.XMiddle && !d2.YClose && !d2.YMiddle && !d2.YFar && d3.Center); // the cursor is on p3
        Assert.Equal(Quaternion.Euler(0, 0, 30), p3.transform.rotation); // as the nearer side
        // From (0,-2) one 1/60 s step at smooth 30 covers half the gap toward (3,0), which gives
        // (1.5,-1).
        Near(new Vector3(1.5f, -1), limit.transform.position);
        Step();
        Near(new Vector3(2.4f, -0.4f), limit.transform.position); // held: 0.02 x 30 of the rest
        Near(new Vector3(0.8f, 0), Body(p2).velocity); // far right: pushed right
        Release();
        for (int k = 0; k < 3; k++) Assert.False(On<DistanceJoint2D>(players[k]) || On<Gun2D>(guns[k]), $"grapple {k + 1}");
        Assert.False(d2.XFar || d3.Center);
        Step();
        Near(new Vector3(0, 0.8f), Body(p3).velocity); // boost up on release
        slow.Target.position = new Vector3(3, 0);
        Engine.Step();
        Assert.True(!far.enabled && close.enabled && slow.close);
    }

    [Fact]
    public void Gun2D_TurnsToFaceSpawn()
    {
        // The gun at (1,1) should turn its right axis toward Spawn: (0,2) gives direction (-1,1),
        // and (1,-3) gives straight down.
        Gun2D gun = Scene.Make("Gun", x: 1, y: 1).With<Gun2D>();
        gun.Spawn = At(0, 2);
        Engine.Step();
        Near(new Vector3(-1, 1).normalized, gun.transform.right);
        gun.Spawn.position = new Vector3(1, -3);
        Engine.Step();
        Near(Vector3.down, gun.transform.right);
    }

    [Fact]
    public void Lasers_SightFromPlayerOverObstacle_HookLaserToHit()
    {
        Scene.MainCamera();
        GameObject o = Scene.Button("Obstacle", 0, 3), wall = Scene.Button("Wall", 0, -3), sight = Scene.Make("Sight");
        LineRenderer line = sight.With<LineRenderer>();
        LaserSight s = sight.With<LaserSight>();
        // The sight is drawn from the player mark at (3,1) with the second mark at (1,0); the
        // expected end point is in local space, as useWorldSpace is off.
        s.Player = At(3, 1); s.P = At(1, 0);
        // The hook laser sits at z -5 in front of a target at (5,0); once the target is
        // deactivated the beam end should fall back to zero.
        GameObject hook = Scene.Make("HookLaser", x: 5, z: -5), target = Scene.Button("Target", 5, 0);
        LineRenderer beam = hook.With<LineRenderer>();
        hook.With<HookLaser>();
        Press(o);
        Assert.True(line.enabled && !line.useWorldSpace && !beam.useWorldSpace);
        Near(new Vector3(4, 2, 1), line.GetPosition(1));
        Near(new Vector3(0, 0, 4.5f), beam.GetPosition(1));
        Release();
        Assert.False(line.enabled);
        Press(wall);
        Assert.False(line.enabled);
        target.SetActive(false);
        Engine.Step();
        Near(Vector3.zero, beam.GetPosition(1));
    }
}
