/*
 * Moves Friend along a loop of ten waypoints while aiming this object at Spawn, a moving target
 * point. Each physics step pushes Friend along its own right axis with Force. Each frame, a Friend
 * more than 150 units from Player is teleported to Path1 and the route restarts. Within 15 units,
 * Friend advances the P flags as it comes within 4 units of each waypoint. Spawn is then placed on
 * the waypoint chosen by the flags. For P1 and P2 it steps through four in-between points, timed
 * by SwitchTime counting down at SwitchSpeed per second.
 */
using System;
using UnityEngine;

[Serializable]
public class MyLittleFriend : MonoBehaviour
{
    public Transform Friend;
    public Transform Friend2;
    public Transform Player;
    public Transform Path1;
    public Transform Path11In;
    public Transform Path12In;
    public Transform Path13In;
    public Transform Path14In;
    public Transform Path21In;
    public Transform Path22In;
    public Transform Path23In;
    public Transform Path24In;
    public Transform Path2;
    public Transform Path3;
    public Transform Path4;
    public Transform Path5;
    public Transform Path6;
    public Transform Path7;
    public Transform Path8;
    public Transform Path9;
    public Transform Path10;
    public bool P1;
    public bool P2;
    public bool P3;
    public bool P4;
    public bool P5;
    public bool P6;
    public bool P7;
    public bool P8;
    public bool P9;
    public bool P10;
    public float Force;
    public Transform Spawn;
    public float Length;
    public float SwitchTime;
    public float SwitchSpeed;

    public MyLittleFriend()
    {
        SwitchSpeed = 15;
    }

    public virtual void FixedUpdate()
    {
        ((Rigidbody2D)Friend.GetComponent(typeof(Rigidbody2D))).AddRelativeForce(Vector3.right * Force);
    }

    public virtual void Update()
    {
        Friend2.position = Friend.position;
        // Points this object's x axis at Spawn: Atan2 of the offset gives degrees about z, so an
        // offset of (0, 1) gives 90.
        Vector3 direction = Spawn.transform.position;
        direction -= transform.position;
        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        float playerDistance = Vector3.Distance(Player.position, Friend.position);
        float path1Distance = Vector3.Distance(Path1.position, Friend.position);
        float path2Distance = Vector3.Distance(Path2.position, Friend.position);
        float path3Distance = Vector3.Distance(Path3.position, Friend.position);
        float path4Distance = Vector3.Distance(Path4.position, Friend.position);
        float path5Distance = Vector3.Distance(Path5.position, Friend.position);
        float path6Distance = Vector3.Distance(Path6.position, Friend.position);
        float path7Distance = Vector3.Distance(Path7.position, Friend.position);
        float path8Distance = Vector3.Distance(Path8.position, Friend.position);
        float path9Distance = Vector3.Distance(Path9.position, Friend.position);
        float path10Distance = Vector3.Distance(Path10.position, Friend.position);
        Length = playerDistance;
        // Over 150 units away, Friend jumps to Path1 and every flag but P1 is cleared.
        if (!(playerDistance <= 150))
        {
            Friend.position = Path1.position;
            P1 = true;
            P2 = false;
            P3 = false;
            P4 = false;
            P5 = false;
            P6 = false;
            P7 = false;
            P8 = false;
            P9 = false;
            P10 = false;
        }
        // These checks run in order within one frame and test distance to each waypoint regardless
        // of which flag is set. A Friend near Path1 and Path2 at once advances two steps. Reaching
        // Path10 wraps back to P1. Several flags can end up true together.
        if (!(playerDistance >= 15))
        {
            if (!(path1Distance >= 4))
            {
                P2 = true;
                P1 = false;
            }
            if (!(path2Distance >= 4))
            {
                P3 = true;
                P2 = false;
            }
            if (!(path3Distance >= 4))
            {
                P4 = true;
                P3 = false;
            }
            if (!(path4Distance >= 4))
            {
                P5 = true;
                P4 = false;
            }
            if (!(path5Distance >= 4))
            {
                P6 = true;
                P5 = false;
            }
            if (!(path6Distance >= 4))
            {
                P7 = true;
                P6 = false;
            }
            if (!(path7Distance >= 4))
            {
                P8 = true;
                P7 = false;
            }
            if (!(path8Distance >= 4))
            {
                P9 = true;
                P8 = false;
            }
            if (!(path9Distance >= 4))
            {
                P10 = true;
                P9 = false;
            }
            if (!(path10Distance >= 4))
            {
                P1 = true;
                P10 = false;
            }
        }
        // SwitchTime windows choose the point: above 4 and below 7 uses the main waypoint, then
        // (3, 4), (2, 3), (1, 2) and below 1 use the four in-between points. Exact values 4, 3 and
        // 2, and values of 7 or more, leave Spawn where it was. P2's block runs later and wins
        // when both flags are set.
        if (P1)
        {
            if (!(SwitchTime >= 7) && !(SwitchTime <= 4))
                Spawn.transform.position = Path1.transform.position;
            if (!(SwitchTime >= 4) && !(SwitchTime <= 3))
                Spawn.transform.position = Path11In.transform.position;
            if (!(SwitchTime >= 3) && !(SwitchTime <= 2))
                Spawn.transform.position = Path12In.transform.position;
            if (!(SwitchTime >= 2) && !(SwitchTime <= 1))
                Spawn.transform.position = Path13In.transform.position;
            if (!(SwitchTime >= 1))
                Spawn.transform.position = Path14In.transform.position;
            // Below -2 the timer restarts at 7, so with step 0.3 (SwitchSpeed 15, deltaTime 0.02)
            // a full cycle takes 31 frames. This reset lives only in the P1 and P2 blocks, so the
            // timer keeps falling while only later flags are set.
            if (!(SwitchTime >= -2))
                SwitchTime = 7;
        }
        if (P2)
        {
            if (!(SwitchTime >= 7) && !(SwitchTime <= 4))
                Spawn.transform.position = Path2.transform.position;
            if (!(SwitchTime >= 4) && !(SwitchTime <= 3))
                Spawn.transform.position = Path21In.transform.position;
            if (!(SwitchTime >= 3) && !(SwitchTime <= 2))
                Spawn.transform.position = Path22In.transform.position;
            if (!(SwitchTime >= 2) && !(SwitchTime <= 1))
                Spawn.transform.position = Path23In.transform.position;
            if (!(SwitchTime >= 1))
                Spawn.transform.position = Path24In.transform.position;
            if (!(SwitchTime >= -2))
                SwitchTime = 7;
        }
        // These run after the timed blocks, so the highest-numbered true flag decides Spawn's
        // final position for the frame.
        if (P3)
            Spawn.transform.position = Path3.transform.position;
        if (P4)
            Spawn.transform.position = Path4.transform.position;
        if (P5)
            Spawn.transform.position = Path5.transform.position;
        if (P6)
            Spawn.transform.position = Path6.transform.position;
        if (P7)
            Spawn.transform.position = Path7.transform.position;
        if (P8)
            Spawn.transform.position = Path8.transform.position;
        if (P9)
            Spawn.transform.position = Path9.transform.position;
        if (P10)
            Spawn.transform.position = Path10.transform.position;
        // Counts down in SwitchSpeed units per second; at the default 15 the window from 7 down to
        // 4 lasts 0.2 seconds.
        SwitchTime -= Time.deltaTime * SwitchSpeed;
    }

    public virtual void Main()
    {
    }
}
