/*
 * Exercises enemy and hazard components against a PlayerHook target with Health 100, in small
 * scenes built by Scene and stepped with Scene.Run at 0.02 s per frame by default. After each run
 * the tests assert health, animator bools, kinematic flags, positions and facing. Most distance
 * changes go through At, which moves a transform and then steps frames, so each check sees the new
 * distance. The constructor calls Engine.Reset before every test, because xUnit makes a new
 * instance per test and Scene turns off parallel runs, so no objects leak between tests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests
{
    /// <summary>
    /// Runs before every Fact, so objects made by one test are not found by another test's tag or
    /// name lookups.
    /// </summary>
    public EnemyTests() => Engine.Reset();

    // The player that takes ApplyDammage (Health 100).
    static PlayerHook Player(float x = 0) => Scene.Make("Player", "Player", x).With<PlayerHook>();

    // Moves c to x, then steps frames.
    static void At(Component c, float x, int frames = 1, float dt = 0.02f)
    {
        // The position is set before stepping, so the first stepped frame already measures the new
        // distance; y and z are reset to 0.
        c.transform.position = new Vector3(x, 0);
        Scene.Run(frames, dt);
    }

    [Fact]
    public void Chasers_HitInReachAfterCooldownAndRunOrWalkByDistance()
    {
        // At x 0.5 the player is within reach of all four attackers, which all sit at the origin.
        PlayerHook p = Player(0.5f);
        GameObject e = Scene.Make("BFChase"), bf = Scene.Make("BF"), skull = Scene.Make("Skull"), fly = Scene.Make("Flyer");
        BFChase c = e.With<BFChase>();
        Animator a = c.animator = e.With<Animator>(), ba = bf.With<Animator>();
        c.Target = p.transform;
        BFCharge b = bf.With<BFCharge>();
        b.Target = p.transform;
        b.myTransform = bf.transform;
        EnemySkull s = skull.With<EnemySkull>();
        s.Target = p.transform; s.myTransform = skull.transform; s.rigidbodies = new Rigidbody[0];
        fly.With<Rigidbody>().isKinematic = true;
        FlyingEnemy2D f = fly.With<FlyingEnemy2D>();
        f.Target = p.transform; f.myTransform = f.Spawn = fly.transform; f.rigidbodies = new Rigidbody[0];
        f.LeftSide = f.RightSide = Scene.Make("Side");
        Scene.Run(5);
        // Four attackers hitting once each take 100 to 60, so each hit costs 10.
        Assert.Equal(60, p.Health);
        Assert.True(a.GetBool("Run") && !a.GetBool("Walk") && ba.GetBool("Run"));
        Scene.Run(30); // still in reach: the cooldown ran out on the 35th frame, all four hit again
        Assert.Equal(20, p.Health);
        // Twenty frames away and one frame back in reach leave health at 20, so coming back in
        // range does not start a new hit before the cooldown has run out.
        At(p, 10, 20);
        At(p, 0.5f); // cooldown 3.7 left
        Assert.Equal(20, p.Health);
        // At 60 units away BFChase must switch from running to walking.
        At(p, 60);
        Assert.True(a.GetBool("Walk") && !a.GetBool("Run"));
    }

    [Fact]
    public void EnemySkull_FreezesWithin20FreesBeyond80()
    {
        // The skull is at the origin and the player at 10, inside 20, so one frame must freeze the
        // body.
        PlayerHook p = Player(10);
        GameObject e = Scene.Make("Skull");
        EnemySkull s = e.With<EnemySkull>();
        Rigidbody b = e.With<Rigidbody>();
        s.Target = p.transform;
        s.myTransform = e.transform;
        s.rigidbodies = new[] { b };
        Scene.Run(1);
        Assert.True(b.isKinematic);
        // 50 lies between 20 and 80, where the frozen state is kept rather than changed.
        At(p, 50);
        Assert.True(b.isKinematic);
        At(p, 90);
        Assert.False(b.isKinematic);
        // Back in reach, one hit of 10 takes health from 100 to 90.
        At(p, 0.5f);
        Assert.Equal(90, p.Health);
    }

    [Fact]
    public void FlyingEnemy2D_FliesEveryFourFramesStopsUnderRoofParksFar()
    {
        PlayerHook p = Player(5);
        GameObject e = Scene.Make("Flyer");
        Rigidbody b = e.With<Rigidbody>();
        e.With<BoxCollider>();
        FlyingEnemy2D f = e.With<FlyingEnemy2D>();
        e.With<EnemyFlyer2DStopper>().Enemy = e.transform;
        f.Target = p.transform; f.myTransform = e.transform; f.rigidbodies = new[] { b };
        f.Spawn = Scene.Make("Spawn", x: -3).transform;
        f.LeftSide = Scene.Make("L");
        f.RightSide = Scene.Make("R", active: false);
        // The y velocity rises in steps of 0.4: 0.4 after five frames, 0.8 after the sixth.
        Scene.Run(5);
        Assert.Equal(0.4f, b.velocity.y, 3);
        Scene.Run(1);
        Assert.Equal(0.8f, b.velocity.y, 3);
        // A trigger tagged Obstacle placed on the flyer disables FlyingEnemy2D through the
        // stopper, and moving it 50 away must enable it again.
        GameObject roof = Scene.Make("Roof", "Obstacle");
        roof.With<BoxCollider>().isTrigger = true;
        roof.transform.position = e.transform.position;
        Scene.Run(1);
        Assert.False(f.enabled);
        At(roof.transform, 50);
        Assert.True(f.enabled);
        // At 40 away the flyer is parked at Spawn x -3 and made kinematic, and the sides swap:
        // RightSide, which started inactive, is turned on and LeftSide is turned off.
        At(p, 40);
        Assert.Equal(-3, e.transform.position.x);
        Assert.True(b.isKinematic && f.RightSide.activeSelf && !f.LeftSide.activeSelf);
    }

    /// <summary>
    /// A tagged 2D box collider at x, either a trigger or solid, for the player's collider to
    /// touch.
    /// </summary>
    static GameObject Zone(string name, float x, bool trigger, string tag = "Untagged")
    {
        GameObject z = Scene.Make(name, tag, x);
        z.With<BoxCollider2D>().isTrigger = trigger;
        return z;
    }

    [Fact]
    public void Hazards_TouchesHurtOnceWallKillEachFrameWithin2AndShowsWallWithin80()
    {
        PlayerHook p = Player();
        p.gameObject.With<BoxCollider2D>();
        Zone("Lava", 0, true).With<Lava>().Target = p.transform;
        WallSetup ws = Zone("Setup", 0, true).With<WallSetup>();
        Zone("Enemy", 0, false).With<Enemy2DDamage>();
        Zone("Setup1", 5, true).With<WallSetup1>().myTransform = p.transform;
        Zone("Grey", 5, false, "Grey");
        GameObject wall = Scene.Make("Wall", active: false), art = Scene.Make("Art", active: false);
        art.transform.parent = wall.transform;
        WallKill k = Scene.Make("Killer", x: 1).With<WallKill>();
        k.Target = p.transform; k.myTransform = k.transform; k.Wall = wall;
        // Seven hits of 10 over three frames take health from 100 to 30.
        Scene.Run(3);
        Assert.Equal(30, p.Health); // four touches once, WallKill on each of three frames
        // Art is a child of the inactive wall, so the check is on activeSelf and not on whether it
        // shows in the hierarchy.
        Assert.True(ws.Hit && art.activeSelf);
        // At 90 the player is 89 from the killer at x 1, beyond 80, so the wall and its art are
        // hidden. Health must stay 30, because the player is now out of every zone and beyond
        // WallKill's 2.
        At(p, 90);
        Assert.False(wall.activeSelf || art.activeSelf);
        Assert.Equal(30, p.Health);
    }

    [Fact]
    public void Patrol_WalksOnGroundAndTurnsAtItsEdge()
    {
        GameObject e = Scene.Make("Walker");
        e.With<BoxCollider>();
        Enemy2DD d = e.With<Enemy2DD>();
        d.speed = 0.25f;
        d.SwitchTime = 1;
        // The ground's box spans z -1.5 to 1.5, so a walker at z 1 still stands on it and one
        // further along has walked off.
        Scene.Make("Ground", y: -0.9f).With<BoxCollider>().size = new Vector3(1, 1, 3);
        Scene.Run(5);
        Assert.True(d.grounded);
        Assert.Equal(1, e.transform.position.z, 3);
        Scene.Run(5);
        Assert.False(d.grounded);
        // After walking off the edge the walker must face -z.
        Assert.Equal(-1, e.transform.forward.z, 3);
    }

    // A trigger sensor, a child one unit ahead of its enemy.
    static GameObject Sensor(GameObject enemy)
    {
        // Placed at the enemy's x and at z 1 before parenting, so it keeps that world position as
        // a child.
        GameObject s = Scene.Make("Sensor", x: enemy.transform.position.x, z: 1);
        s.With<BoxCollider>().isTrigger = true;
        s.transform.parent = enemy.transform;
        return s;
    }

    [Fact]
    public void PatrolSensors_TurnTheirEnemyAtWallsAndObstaclesSwapWeaponsAtWalls()
    {
        GameObject e1 = Scene.Make("E1"), e2 = Scene.Make("E2", x: 10), s1 = Sensor(e1);
        s1.With<Enemy2DWall>().Enemy = e1.transform;
        EnemyFlyerHelp h = Sensor(e2).With<EnemyFlyerHelp>();
        h.myTransform = e2.transform; h.Weapon01 = Scene.Make("W1"); h.Weapon02 = Scene.Make("W2", active: false);
        h.LeftSide = Scene.Make("LS").transform; h.RightSide = Scene.Make("RS").transform;
        h.RightSide.rotation = Quaternion.Euler(0, 90, 0);
        // Each sensor starts inside a wall tagged Wall at z 1.
        GameObject wall = Scene.Make("Wall", "Wall", z: 1), wall2 = Scene.Make("Wall", "Wall", 10, z: 1);
        wall.With<BoxCollider>(); wall2.With<BoxCollider>();
        // One frame: E2's helper swaps to Weapon02 and turns E2 to RightSide's rotation (Euler y
        // 90, so forward x 1), and E1 turns to face -z.
        Scene.Run(1);
        Assert.True(h.Hit && h.Weapon02.activeSelf && !h.Weapon01.activeSelf);
        Assert.Equal(1, e2.transform.forward.x, 3);
        Assert.Equal(-1, e1.transform.forward.z, 3);
        Scene.Run(3); // the turns took both sensors off their walls: no turning back
        Assert.True(!h.Hit && e1.transform.forward.z < -0.99f);
        // Retagged as Obstacle, a wall placed on s1 must turn E1 back to +z.
        wall.tag = wall2.tag = "Obstacle";
        wall.transform.position = s1.transform.position;
        At(wall2.transform, 11); // on E2's sensor: no swap
        Assert.True(e1.transform.forward.z > 0.99f && h.Weapon02.activeSelf && e2.transform.forward.x > 0.99f);
        // Wall2 leaves, is tagged Wall again and returns. The helper must then swap back to
        // Weapon01 and turn E2 to LeftSide's identity rotation, which faces +z.
        At(wall2.transform, 50);
        wall2.tag = "Wall";
        At(wall2.transform, 11);
        Assert.True(h.Weapon01.activeSelf && !h.Weapon02.activeSelf && e2.transform.forward.z > 0.99f);
    }

    [Fact]
    public void SkullStop_ParksFarSkullsAtSpawnAndWakesThemNear()
    {
        GameObject target = Scene.Make("Player", x: 100), skull = Scene.Make("Skull"), runner = Scene.Make("Runner");
        Rigidbody b = skull.With<Rigidbody>();
        Enemy2DD walk = skull.With<Enemy2DD>();
        Enemy2DWall sensor = runner.With<Enemy2DWall>();
        SkullStop s = skull.With<SkullStop>();
        s.Target = target.transform; s.myTransform = skull.transform; s.Spawn = Scene.Make("Spawn", x: 90).transform;
        s.rigidbodies = new[] { b };
        s.SpawnRunner = runner.transform;
        // The player is at 100 and Spawn at 90, which is within 15.
        Scene.Run(1); // spawn within 15 of the player: left alone
        Assert.True(skull.transform.position.x == 0 && walk.enabled);
        // Spawn moves to 50, 50 from the player. The skull must jump to x 50, become kinematic,
        // and have both its walker and the runner's wall sensor disabled.
        At(s.Spawn, 50);
        Assert.Equal(50, skull.transform.position.x);
        Assert.True(b.isKinematic && !walk.enabled && !sensor.enabled);
        // The target moves to 60, 10 from the parked skull, which must undo all three changes.
        At(target.transform, 60);
        Assert.True(!b.isKinematic && walk.enabled && sensor.enabled);
    }

    // An enemy with a trigger box, a body, and Left/Right/Up/Down child markers one unit off.
    static EnemySwarm Swarm(float x, float y)
    {
        // Tagged Enemy, with its four markers parented so they move and turn with it.
        GameObject e = Scene.Make("Enemy", "Enemy", x, y);
        e.With<Rigidbody2D>();
        e.With<BoxCollider2D>().isTrigger = true;
        EnemySwarm s = e.With<EnemySwarm>();
        s.Left = Scene.Make("L", x: x - 1, y: y).transform; s.Right = Scene.Make("R", x: x + 1, y: y).transform;
        s.Up = Scene.Make("U", x: x, y: y + 1).transform; s.Down = Scene.Make("D", x: x, y: y - 1).transform;
        foreach (Transform m in new[] { s.Left, s.Right, s.Up, s.Down }) m.parent = e.transform;
        return s;
    }

    static Counter Score()
    {
        GameObject score = Scene.Make("Score", "Score");
        score.With<Text>();
        return score.With<Counter>();
    }

    [Fact]
    public void Swarm_PushedToCenterGoneThereAndPlayerTouchScoresAndClearsAll()
    {
        Counter c = Score();
        GameObject p = Scene.Make("Player", "Player", 50);
        p.With<BoxCollider2D>();
        Scene.Make("Center", "Center").With<BoxCollider2D>();
        EnemySwarm a = Swarm(-5, -5), b = Swarm(5, 5), at = Swarm(0, 0);
        Scene.Run(2);
        // The swarm made on the Center collider is gone after two frames without scoring, while
        // the others remain.
        Assert.True(at == null && a != null && c.Points < 1);
        // Swarms on opposite diagonals are pushed toward the centre with mirrored velocities of
        // 0.8 on each axis.
        Scene.Near(new Vector3(0.8f, 0.8f), a.GetComponent<Rigidbody2D>().velocity);
        Scene.Near(new Vector3(-0.8f, -0.8f), b.GetComponent<Rigidbody2D>().velocity);
        a.transform.position = new Vector3(5, -5); // its markers go with it: pushed back on x
        Scene.Run(2);
        Scene.Near(new Vector3(0.8f, 2.4f), a.GetComponent<Rigidbody2D>().velocity);
        // Touching one swarm with the player must clear both remaining swarms and score. Points
        // becomes 10.1 while the Text shows "10".
        p.transform.position = a.transform.position;
        Scene.Run(1);
        Assert.True(a == null && b == null);
        Assert.Equal(10.1f, c.Points, 3);
        Assert.Equal("10", c.GetComponent<Text>().text);
    }

    [Fact]
    public void ShipAI_TurnsOffTheFartherOneThrustsAndDodges()
    {
        // Red at (2, 2, 5) is about 5.7 from the ship at the origin, far nearer than Far (about
        // 57) or Mid (about 42), so it must be chosen as EnemyN.
        GameObject player = Scene.Make("Player", "Player", -20, -20), far = Scene.Make("Far", "EnemyRed", 40, 40);
        GameObject red = Scene.Make("Red", "EnemyRed", 2, 2, 5), mid = Scene.Make("Mid", "EnemyRed", 30, -30);
        GameObject ship = Scene.Make("Ship");
        Rigidbody body = ship.With<Rigidbody>();
        EnemyShipBlue s = ship.With<EnemyShipBlue>();
        s.Left = Scene.Make("L", x: -1).transform; s.Right = Scene.Make("R", x: 1).transform;
        s.Up = Scene.Make("U", y: 1).transform; s.Down = Scene.Make("D", y: -1).transform;
        foreach (Transform m in new[] { s.Left, s.Right, s.Up, s.Down }) m.parent = ship.transform;
        s.Constant = 100;
        Scene.Run(2);
        Assert.Same(red, s.EnemyN);
        Assert.True(s.Players && s.Rights && s.Downs && !s.Dodge);
        Assert.Equal(0.04f, body.velocity.z, 3);
        ship.transform.rotation = Quaternion.Euler(0, 0, 180); // its markers turn with it: sides swap
        Scene.Run(1);
        Assert.True(s.Lefts && s.Ups && !s.Rights && !s.Downs);
        ship.transform.rotation = Quaternion.identity;
        // The player is moved just above the ship, red to the upper left, and a 20 by 20 rock is
        // placed 20 ahead on z. The ship must then report Dodge along with the Enemies, Rights and
        // Ups flags.
        player.transform.position = new Vector3(0, 1.5f);
        red.transform.position = new Vector3(-20, 20);
        Scene.Make("Rock", z: 20).With<BoxCollider>().size = new Vector3(20, 20, 1);
        Scene.Run(1);
        Assert.True(s.Enemies && s.Rights && s.Ups && !s.Downs && s.Dodge);
        // With every object tagged EnemyRed destroyed, the lookup must fall back to the player.
        Object.Destroy(red); Object.Destroy(far); Object.Destroy(mid);
        Scene.Run(2); // no red enemy left: the player is all it goes by
        Assert.True(s.EnemyN == player && s.Players);
    }

    [Fact]
    public void BigFoot_FacesThePlayerAndSetsAnimatorBools()
    {
        // The player is at x 10, so after 100 frames BigFootEnding must run and face +x.
        Scene.Make("Player", "Player", 10);
        GameObject bf = Scene.Make("BF"), eat = Scene.Make("Eater");
        BigFootEnding end = bf.With<BigFootEnding>();
        Animator a = end.animator = bf.With<Animator>();
        Animator ea = eat.With<Animator>();
        eat.With<BFEatting>();
        Scene.Run(100);
        Assert.True(a.GetBool("Run") && !a.GetBool("Walk") && !a.GetBool("Roar") && !a.GetBool("Eat"));
        Assert.Equal(1, bf.transform.forward.x, 2);
        // SendMessage calls SetEat and SetRoar at once, so the Eater's bools change without any
        // frame being stepped.
        eat.SendMessage("SetEat", true);
        eat.SendMessage("SetRoar", true);
        Assert.True(ea.GetBool("Eat") && ea.GetBool("Roar") && !ea.GetBool("Run"));
    }

    [Fact]
    public void JumpScares_ScaresWithin200AndGoes20sLater()
    {
        // The target starts at 250, beyond 200. After a one second step, Roar and Eat are set and
        // Run is off.
        GameObject t = Scene.Make("Target", x: 250), j = Scene.Make("Scare");
        JumpScares s = j.With<JumpScares>();
        Animator a = s.animator = j.With<Animator>();
        s.Target = t.transform;
        Engine.Step(1);
        Assert.True(!a.GetBool("Run") && a.GetBool("Roar") && a.GetBool("Eat"));
        At(t.transform, 100, 1, 1); // t 2: removal due at 22
        // Nineteen more one second frames bring time to 21, still before removal.
        At(t.transform, 200, 19, 1); // exactly 200 keeps the bools
        Assert.True(j && a.GetBool("Run"));
        // The step to 22 destroys the object, which Unity's bool conversion reports as false.
        Scene.Run(1, 1);
        Assert.False(j);
    }

    [Fact]
    public void EveryApplyDamageLowersHealth()
    {
        // All eleven components share one object, so a single SendMessage reaches each
        // ApplyDamage.
        GameObject go = Scene.Make("Any");
        MonoBehaviour[] all = { go.With<BFChase>(), go.With<BFCharge>(), go.With<EnemySkull>(), go.With<FlyingEnemy2D>(),
            go.With<WallKill>(), go.With<WallSetup>(), go.With<WallSetup1>(), go.With<Lava>(), go.With<Enemy2DDamage>(),
            go.With<BFEatting>(), go.With<BigFoot>() };
        go.SendMessage("ApplyDamage", 25);
        // Each public health field must drop from 100 to 75. It is read by reflection and compared
        // as a boxed float, so a type without a public health field fails the test.
        foreach (MonoBehaviour b in all) Assert.Equal(75f, b.GetType().GetField("health").GetValue(b));
    }
}
