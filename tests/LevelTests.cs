/*
 * Tests level, camera, spawning, following and timer components in small scenes built by Scene.
 * The O helper records each object it makes with its starting active state in made, so one
 * assertion can check that a trigger or button press flipped every recorded object, or that all
 * returned to their start. Timers are reached by stepping Scene.Run with chosen frame lengths, and
 * input is set through Input.SetButton and Input.SetKey. Some fields are wired by name through
 * reflection.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests
{
    public LevelTests() => Engine.Reset();

    /// <summary>
    /// Per instance; xUnit makes a new instance for every test, so this list holds only the current
    /// test's objects.
    /// </summary>
    readonly List<(GameObject go, bool was)> made = new List<(GameObject, bool)>();

    // An object on or off, recorded with its state; a child too when asked.
    GameObject O(bool on, bool child = false)
    {
        GameObject go = Scene.Make("O", active: on);
        made.Add((go, on));
        // The child starts in the same state as its parent and is recorded too, so it is checked
        // along with it.
        if (child) O(on).transform.parent = go.transform;
        return go;
    }

    [Fact]
    public void LightTriggers_EnteringFlipsTheNamedObjectsAndChildren()
    {
        GameObject zone = Scene.Make("Zone");
        zone.With<BoxCollider>().isTrigger = true;
        zone.With<Darkness>().ap = O(false, true);
        zone.With<Keys>().Darkness = O(true, true);
        lightback l = zone.With<lightback>();
        l.BF = O(false); l.LightBack = O(false); l.Flicker = O(false); l.CabinLight = O(true);
        l.Poster = O(false); l.Desk = O(true); l.DeskBlood = O(false);
        NightVisionGone n = zone.With<NightVisionGone>();
        n.GoodLuck = O(true); n.NightNight = O(true); n.LightBack = O(false); n.Night = O(true);
        Scene.Run(1);
        Assert.All(made, m => Assert.Equal(m.was, m.go.activeSelf));
        // A collider overlapping the zone at x 0.5 enters all four triggers in the next frame.
        Scene.Make("Visitor", x: 0.5f).With<BoxCollider>();
        Scene.Run(1);
        Assert.All(made, m => Assert.NotEqual(m.was, m.go.activeSelf));
    }

    [Fact]
    public void LBSwitches_SwapWeaponsAndHideVideoWithAHoldOff()
    {
        GameObject cam = Scene.Make("Cam");
        CameraLight l = cam.With<CameraLight>();
        l.Weapon01 = O(true, true);
        l.Weapon02 = O(false);
        CameraSwitch s = cam.With<CameraSwitch>();
        s.Video = O(true);
        // Holding LB for one frame flips both weapons, the weapon's child and the video, and
        // releasing it flips them back.
        Input.SetButton("360_LB", true);
        Scene.Run(1);
        Assert.All(made, m => Assert.NotEqual(m.was, m.go.activeSelf));
        Input.SetButton("360_LB", false);
        Scene.Run(1);
        Assert.All(made, m => Assert.Equal(m.was, m.go.activeSelf));
        Input.SetButton("360_LB", true);
        Scene.Run(3); // SwitchTime ran down only while held
        Assert.True(s.Video.activeSelf);
        Scene.Run(1);
        Assert.False(s.Video.activeSelf);
    }

    [Fact]
    public void Ads_SpawnEveryFireRateAfterTenAndRemoveThemselves()
    {
        GameObject ad = Scene.Make("Ad", "Ad", 50), shown = Scene.Make("Shown");
        Scene.Make("Spawner").With<SpawnAd>().projectile = ad;
        shown.With<DestoyAd>();
        // Runs frames of 0.5 s, then counts the objects tagged Ad, including the template itself.
        int Ads(int frames)
        {
            Scene.Run(frames, 0.5f);
            return GameObject.FindGameObjectsWithTag("Ad").Length;
        }
        // After 20 frames, which is 10 s, only the template exists, and the shown ad has removed
        // itself.
        Assert.Equal(1, Ads(20)); // t 10
        Assert.False(shown);
        // The next frames spawn at 10.5 s and at 21 s, with none in between.
        Assert.Equal(2, Ads(1));
        Assert.Equal(2, Ads(20));
        Assert.Equal(3, Ads(1));
    }

    [Fact]
    public void Followers_CopyOrbitAndWalk()
    {
        GameObject p = Scene.Make("Player", "Player", 10, 2);
        PlayerPosition a = Scene.Make("A", x: 5, z: 5).With<PlayerPosition>();
        PlayerPosition1 b = Scene.Make("B", x: 5, z: 5).With<PlayerPosition1>();
        HeightSpawner h = Scene.Make("H").With<HeightSpawner>();
        Orbit o = Scene.Make("O", x: 2).With<Orbit>();
        GameObject n = Scene.Make("N");
        a.myTransform = a.transform; a.Point = p.transform;
        b.myTransform = b.transform; b.Point = p.transform;
        h.player = p.transform;
        o.rotateAroundObject = Scene.Make("Hub").transform;
        o.rotationSpeed = 90;
        n.With<NavMeshAgent>();
        n.With<NavAI>().target = p;
        // Fifty frames of 0.02 s make one second, so at 90 degrees a second the orbiter at (2, 0)
        // turns a quarter round the hub to (0, 2).
        Scene.Run(50);
        Scene.Near(p.transform.position, a.transform.position);
        // The second follower keeps x 5, takes the player's y and ends at z 0.
        Scene.Near(new Vector3(5, 2), b.transform.position);
        Scene.Near(p.transform.position, h.transform.position);
        Scene.Near(new Vector3(0, 2), o.transform.position);
        // The agent ends 3.5 units from the origin, in the player's direction.
        Scene.Near(p.transform.position.normalized * 3.5f, n.transform.position);
    }

    [Fact]
    public void DistToShow_HidesBeyond50ShowsWithin40KeepsBetween()
    {
        Scene.Make("Player", "Player");
        GameObject obj = Scene.Make("Obj", x: 45);
        Scene.Make("D").With<DistToShow>().OBJ = obj;
        // 45 starts shown and stays shown. 60 hides it. Back at 45 it stays hidden, since between
        // 40 and 50 the state is kept. 30 shows it again.
        foreach ((float x, bool on) in new[] { (45f, true), (60f, false), (45f, false), (30f, true) })
        {
            obj.transform.position = new Vector3(x, 0);
            Scene.Run(1);
            Assert.Equal(on, obj.activeSelf);
        }
    }

    [Fact]
    public void Teleport_MovesPlayerAndTurnsBackOnlyNonPositiveSpeeds()
    {
        GameObject p = Scene.Make("Player", "Player", 1.15f), zone = Scene.Make("Zone");
        Rigidbody2D body = p.With<Rigidbody2D>();
        body.velocity = new Vector2(-5, 2);
        p.With<BoxCollider2D>();
        zone.With<BoxCollider2D>().isTrigger = true;
        zone.With<Teleport>().PointB = Scene.Make("B", x: 20);
        // The player at 1.15 overlaps the trigger, is moved to PointB at x 20, and its x speed of
        // -5 becomes 5 while y keeps 2.
        Scene.Run(2);
        Scene.Near(new Vector3(20, 0), p.transform.position);
        Scene.Near(new Vector3(5, 2), body.velocity);
    }

    [Fact]
    public void MyLittleFriend_PathStepsOnLoopsFromTenToOneAndResetsFar()
    {
        MyLittleFriend f = Scene.Make("Friendly").With<MyLittleFriend>();
        void Set(string field, float x) => typeof(MyLittleFriend).GetField(field).SetValue(f, Scene.Make(field, x: x).transform);
        // Path i sits at x 10i, Path1nIn at -n and Path2nIn at -10-n, so each spawn position
        // identifies the point it was taken from.
        for (int i = 1; i <= 10; i++) Set("Path" + i, 10 * i);
        for (int i = 1; i <= 4; i++) { Set("Path1" + i + "In", -i); Set("Path2" + i + "In", -10 - i); }
        Set("Friend", 100); Set("Friend2", 0); Set("Spawn", 0); Set("Player", 105);
        f.Friend.gameObject.With<Rigidbody2D>();
        f.P10 = true;
        // From P10 the loop wraps to P1 and Spawn moves to Path14In at -4.
        Scene.Run(1);
        Assert.True(f.P1 && !f.P10);
        Assert.Equal(-4, f.Spawn.position.x);
        // With the friend and the player on Path1, it steps to P2 and Spawn moves to Path24In at
        // -14.
        f.Friend.position = f.Player.position = f.Path1.position;
        Scene.Run(1);
        Assert.True(f.P2 && !f.P1);
        Assert.Equal(-14, f.Spawn.position.x);
        // A player 500 away resets it to P1, with the friend on Path1 at x 10 and Spawn back at
        // -4.
        f.Player.position = new Vector3(500, 0);
        Scene.Run(1);
        Assert.True(f.P1 && !f.P2);
        Assert.Equal(10, f.Friend.position.x);
        Assert.Equal(-4, f.Spawn.position.x);
    }

    [Fact]
    public void TimedRemoval_HitmarkAfter1sStartAfter15s()
    {
        GameObject start = Scene.Make("Start"), mark = Scene.Make("Mark");
        Scene.Make("Begin").With<TheBegin>().Start = start;
        mark.With<removehitmark>();
        Scene.Make("Light").With<FlickerLight>();
        // Frames of 0.5 s: the hitmark survives 0.5 s and is gone at 1 s.
        Scene.Run(1, 0.5f);
        Assert.True(mark);
        Scene.Run(1, 0.5f);
        Assert.False(mark);
        // Thirty frames in total make 15 s and Start still exists; the step to 15.5 s removes it.
        Scene.Run(28, 0.5f);
        Assert.True(start);
        Scene.Run(1, 0.5f);
        Assert.False(start);
    }

    [Fact]
    public void PlatformToggle_Plat2DHiddenWhileMouseHeld()
    {
        // The platform at the origin is equally far from To3D at 5 and To2D at -5, so only the
        // mouse decides until it is moved.
        Scene.Make("To3D", "To3D", 5);
        Scene.Make("To2D", "To2D", -5);
        PlatformCollider c = Scene.Make("Plat").With<PlatformCollider>();
        c.Platform = c.transform;
        c.Plat2D = Scene.Make("Plat2D");
        Input.SetKey(KeyCode.Mouse0, true);
        Scene.Run(1);
        Assert.False(c.Plat2D.activeSelf);
        Input.SetKey(KeyCode.Mouse0, false);
        Scene.Run(1);
        Assert.True(c.Plat2D.activeSelf);
        c.transform.position = new Vector3(3, 0); // nearer To3D
        Scene.Run(1);
        Assert.False(c.Plat2D.activeSelf);
    }

    [Fact]
    public void TriggerTest_ObstacleEnteringSetsIN()
    {
        GameObject zone = Scene.Make("Zone");
        zone.With<BoxCollider>().isTrigger = true;
        TriggerTest t = zone.With<TriggerTest>();
        // Scene.Button makes a collider tagged with the given name at the origin inside the zone;
        // Rock must not set IN, while Obstacle does.
        Scene.Button("Rock");
        Scene.Run(1);
        Assert.False(t.IN);
        Scene.Button("Obstacle");
        Scene.Run(1);
        Assert.True(t.IN);
    }

    [Fact]
    public void DataComponents_AttachRunAndCacheTransforms()
    {
        GameObject go = Scene.Make("Data");
        go.With<README>(); go.With<jumproar>(); go.With<JumpGrowl>(); go.With<Paused>(); go.With<Launcher>();
        go.With<GrappleDistance>(); go.With<BehindYou>(); go.With<BFBehind>(); go.With<Animator>();
        h a = go.With<h>();
        Deer2 b = go.With<Deer2>();
        DeerRun c = go.With<DeerRun>();
        JumpBushes d = go.With<JumpBushes>();
        // Bushes starts on another object, so matching go.transform later shows it was overwritten
        // with the component's own transform.
        d.Bushes = Scene.Make("Other").transform;
        Scene.Run(2);
        Assert.All(new[] { a.myTransform, b.myTransform, c.myTransform, d.Bushes }, t => Assert.Same(go.transform, t));
    }
}
