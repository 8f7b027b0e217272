/*
 * Each frame snaps this object's position onto player's, so it follows player exactly.
 */
using System;
using UnityEngine;

[Serializable]
public class HeightSpawner : MonoBehaviour
{
    public Transform player;

    public virtual void Update()
    {
        transform.position = player.position;
    }

    public virtual void Main()
    {
    }
}
