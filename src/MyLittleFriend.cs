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
        ((Rigidbody2D)((Rigidbody2D)Friend.GetComponent(typeof(Rigidbody2D)))).AddRelativeForce(Vector3.right * Force);
    }

    public virtual void Update()
    {
        bool flag = true;
        Friend2.position = Friend.position;
        Vector3 position = ((Transform)Spawn).transform.position;
        position -= transform.position;
        float num = Mathf.Atan2(position.y, position.x) * 57.29578f;
        transform.rotation = Quaternion.AngleAxis(num, Vector3.forward);
        float num2 = Vector3.Distance(Player.position, Friend.position);
        float num3 = Vector3.Distance(Path1.position, Friend.position);
        float num4 = Vector3.Distance(Path2.position, Friend.position);
        float num5 = Vector3.Distance(Path3.position, Friend.position);
        float num6 = Vector3.Distance(Path4.position, Friend.position);
        float num7 = Vector3.Distance(Path5.position, Friend.position);
        float num8 = Vector3.Distance(Path6.position, Friend.position);
        float num9 = Vector3.Distance(Path7.position, Friend.position);
        float num10 = Vector3.Distance(Path8.position, Friend.position);
        float num11 = Vector3.Distance(Path9.position, Friend.position);
        float num12 = Vector3.Distance(Path10.position, Friend.position);
        Length = num2;
        if (!((bool)(num2 <= (float)150)))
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
        if (!((bool)(num2 >= (float)15)))
        {
            if (!((bool)(num3 >= (float)4)))
            {
                P2 = true;
                P1 = false;
            }
            if (!((bool)(num4 >= (float)4)))
            {
                P3 = true;
                P2 = false;
            }
            if (!((bool)(num5 >= (float)4)))
            {
                P4 = true;
                P3 = false;
            }
            if (!((bool)(num6 >= (float)4)))
            {
                P5 = true;
                P4 = false;
            }
            if (!((bool)(num7 >= (float)4)))
            {
                P6 = true;
                P5 = false;
            }
            if (!((bool)(num8 >= (float)4)))
            {
                P7 = true;
                P6 = false;
            }
            if (!((bool)(num9 >= (float)4)))
            {
                P8 = true;
                P7 = false;
            }
            if (!((bool)(num10 >= (float)4)))
            {
                P9 = true;
                P8 = false;
            }
            if (!((bool)(num11 >= (float)4)))
            {
                P10 = true;
                P9 = false;
            }
            if (!((bool)(num12 >= (float)4)))
            {
                P1 = true;
                P10 = false;
            }
        }
        if (P1 == flag)
        {
            if (!((bool)(SwitchTime >= (float)7)) && !((bool)(SwitchTime <= (float)4)))
                ((Transform)Spawn).transform.position = ((Transform)Path1).transform.position;
            if (!((bool)(SwitchTime >= (float)4)) && !((bool)(SwitchTime <= (float)3)))
                ((Transform)Spawn).transform.position = ((Transform)Path11In).transform.position;
            if (!((bool)(SwitchTime >= (float)3)) && !((bool)(SwitchTime <= (float)2)))
                ((Transform)Spawn).transform.position = ((Transform)Path12In).transform.position;
            if (!((bool)(SwitchTime >= (float)2)) && !((bool)(SwitchTime <= (float)1)))
                ((Transform)Spawn).transform.position = ((Transform)Path13In).transform.position;
            if (!((bool)(SwitchTime >= (float)1)))
                ((Transform)Spawn).transform.position = ((Transform)Path14In).transform.position;
            if (!((bool)(SwitchTime >= -2)))
                SwitchTime = 7;
        }
        if (P2 == flag)
        {
            if (!((bool)(SwitchTime >= (float)7)) && !((bool)(SwitchTime <= (float)4)))
                ((Transform)Spawn).transform.position = ((Transform)Path2).transform.position;
            if (!((bool)(SwitchTime >= (float)4)) && !((bool)(SwitchTime <= (float)3)))
                ((Transform)Spawn).transform.position = ((Transform)Path21In).transform.position;
            if (!((bool)(SwitchTime >= (float)3)) && !((bool)(SwitchTime <= (float)2)))
                ((Transform)Spawn).transform.position = ((Transform)Path22In).transform.position;
            if (!((bool)(SwitchTime >= (float)2)) && !((bool)(SwitchTime <= (float)1)))
                ((Transform)Spawn).transform.position = ((Transform)Path23In).transform.position;
            if (!((bool)(SwitchTime >= (float)1)))
                ((Transform)Spawn).transform.position = ((Transform)Path24In).transform.position;
            if (!((bool)(SwitchTime >= -2)))
                SwitchTime = 7;
        }
        if (P3 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path3).transform.position;
        if (P4 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path4).transform.position;
        if (P5 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path5).transform.position;
        if (P6 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path6).transform.position;
        if (P7 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path7).transform.position;
        if (P8 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path8).transform.position;
        if (P9 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path9).transform.position;
        if (P10 == flag)
            ((Transform)Spawn).transform.position = ((Transform)Path10).transform.position;
        SwitchTime -= Time.deltaTime * SwitchSpeed;
    }

    public virtual void Main()
    {
    }
}
