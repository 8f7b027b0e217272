/*
 * Each frame compares Platform's distance to the objects tagged To3D and To2D. It hides Plat2D
 * while To3D is nearer or the left button is held, and shows it when the button is up and To2D is
 * as near or nearer.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformCollider : MonoBehaviour
{
    public Transform Platform;
    public GameObject Plat2D;
    public Transform To3D;
    public Transform To2D;

    public virtual void Update()
    {
        // Needs one object with each tag in the scene: FindGameObjectWithTag returns null
        // otherwise, and reading transform then throws.
        To3D = GameObject.FindGameObjectWithTag("To3D").transform;
        To2D = GameObject.FindGameObjectWithTag("To2D").transform;
        float dist3D = Vector3.Distance(To3D.position, Platform.position);
        float dist2D = Vector3.Distance(To2D.position, Platform.position);

        if (!((bool)(dist3D >= dist2D)))
        {
            Plat2D.SetActiveRecursively(false);
        }

        if (Input.GetKey(KeyCode.Mouse0))
        {
            Plat2D.SetActiveRecursively(false);
        }
        else if (dist3D >= dist2D)
        {
            Plat2D.SetActiveRecursively(true);
        }
    }

    public virtual void Main()
    {
    }
}
