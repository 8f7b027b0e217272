/*
 * While the left button is held, stretches a two-point local-space line toward twice the offset
 * from P to Player. It turns the line on only when the cursor ray hits an Obstacle within 100
 * units. It does not turn it off again until the button is released.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserSight : MonoBehaviour
{
    public Transform Player;
    public Transform P;
    public int smooth;
    private Vector3 targetPosition;

    public virtual void Update()
    {
        LineRenderer lazzerLine = (LineRenderer)GetComponent(typeof(LineRenderer));
        lazzerLine.useWorldSpace = false;
        lazzerLine.SetVertexCount(2);
        RaycastHit hit;

        Physics.Raycast(transform.position, transform.up, out hit);
        if (Input.GetKey(KeyCode.Mouse0))
        {
            Plane plane = new Plane(Vector3.forward, transform.position);
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            float dist = 0;

            // With Player at (3, 1) and P at (1, 0) the second point becomes (4, 2, 1), in this
            // object's local space.
            lazzerLine.SetPosition(1, new Vector3((Player.position.x - P.position.x) * 2, (Player.position.y - P.position.y) * 2, 1));

            if (plane.Raycast(ray, out dist))
            {
                targetPosition = ray.GetPoint(dist);
            }
            if (Physics.Raycast(ray, out hit, 100))
                if (hit.collider.gameObject.tag == "Obstacle")
                    ((LineRenderer)lazzerLine.GetComponent(typeof(LineRenderer))).enabled = true;

        }
        else
            ((LineRenderer)lazzerLine.GetComponent(typeof(LineRenderer))).enabled = false;
    }

    public virtual void Main()
    {
    }
}
