/*
 * Stores three GameObject references and switch-timer values, with SwitchSpeed defaulting to 15.
 * It has no behaviour of its own.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BehindYou : MonoBehaviour
{
public GameObject myTransform;
public GameObject myTransform2;
public GameObject myTransform3;
    public float SwitchTime;
public float SwitchSpeed;
public BehindYou(){
SwitchSpeed = 15;
}
}
