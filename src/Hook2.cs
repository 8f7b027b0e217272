/*
 * Drives a mouse-aimed anchor from one ray per frame, cast from the main camera through the cursor
 * and limited to 100 units. While not hooked, this object eases toward any Obstacle under the
 * cursor. Holding the left button over one shows Rope and enables the DistanceJoint2D on
 * myTransform, and releasing disables the joint. Clicks on colliders tagged AudioOn, AudioOff,
 * Pause or Play swap the paired audio objects, or stop and restart time together with Player's
 * RoundAbout1 component and the Menus and Pa objects.
 */
using System;
using UnityEngine;

[Serializable]
public class Hook2 : MonoBehaviour
{
    public int smooth;
    public Transform Spawn;

    public Transform myTransform;

    public bool Hook;

    public Transform Target;
    public Transform Point;

    public GameObject Rope;

    public GameObject AudioOn;
    public GameObject AudioOff;

    public bool Pause;
    public GameObject Menus;
    public GameObject Pa;
    public GameObject Player;
    private Vector3 targetPosition;


    public virtual void Update()
    {
        Plane plane = new Plane(Vector3.forward, transform.position);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		float dist = 0;
		RaycastHit hit1;
		
		
		// Keeps the cursor's world point on the plane through this object that faces the z axis;
		// nothing else in this class reads targetPosition.
		if(plane.Raycast (ray, out dist))
        {
			targetPosition = ray.GetPoint (dist);
        }
        if (Physics.Raycast(ray, out hit1, 100))
        {
            if (!Hook)
            {
                if (hit1.collider.gameObject.tag == "Obstacle")
                {
                    Point = hit1.collider.gameObject.transform;
                    // Eases toward the obstacle: with smooth 10 and deltaTime 0.02 each frame
                    // covers 20% of the remaining gap, and Lerp clamps at 1 so a larger product
                    // snaps straight there.
                    transform.position = Vector3.Lerp(transform.position, Point.position, Time.deltaTime * smooth);

                }
            }
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                if (hit1.collider.gameObject.tag == "AudioOn")
                {
                    AudioOn.SetActive(false);
                    AudioOff.SetActive(true);
                }
                if (hit1.collider.gameObject.tag == "AudioOff")
                {
                    AudioOn.SetActive(true);
                    AudioOff.SetActive(false);
                }
                if (hit1.collider.gameObject.tag == "Pause")
                {
                    Pause = true;
                    Player.GetComponent<RoundAbout1>().enabled = false;
                    Menus.SetActive(true);
                    Pa.SetActive(false);
                    // Update keeps running at timeScale 0, which is why the Play click below still
                    // works, while deltaTime becomes 0 and the easing above stops.
                    Time.timeScale = 0;
                }
                if (hit1.collider.gameObject.tag == "Play")
                {
                    Time.timeScale = 1;
                    Pause = false;
                    Menus.SetActive(false);
                    Pa.SetActive(true);
                    Player.GetComponent<RoundAbout1>().enabled = true;
                }
            }
        }
        if (Input.GetKey(KeyCode.Mouse0))
        {
            if (!Pause)
            {
                // The collider check matters because hit1 holds no collider when the 100-unit
                // raycast missed.
                if (hit1.collider != null && hit1.collider.gameObject.tag == "Obstacle")
                {
                    Rope.SetActive(true);
                    Hook = true;
                    myTransform.GetComponent<DistanceJoint2D>().enabled = true;
                }
            }
        }
        else
        {
            // Rope stays active here; only the joint and the Hook flag are cleared.
            Hook = false;
            myTransform.GetComponent<DistanceJoint2D>().enabled = false;

        }
    }

    public virtual void Main()
    {
    }
}
