/*
 * Stores inspector references, a Pause flag and a private vector; its only method, Main, has an
 * empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class Paused : MonoBehaviour
{
    public bool Pause;
    public GameObject Menus;
    public GameObject Pa;
    public GameObject Player;
    public Transform Cam;
    public GameObject AudOn;
    public GameObject AudOff;
    private Vector3 targetPosition;

    public virtual void Main()
    {
    }
}
