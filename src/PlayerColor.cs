/*
 * On each left click, casts a ray from the main camera through the cursor, reaching 100 units, and
 * reacts to the tag of the first collider hit. A Menu tag turns cameraMenu on and cameraCharacter
 * off, with no reverse swap in this class. Each of the eleven color tags activates the object with
 * the matching field name, along with its children. It deactivates the other ten, leaving only the
 * clicked variant active among them. A click that hits nothing, or hits a collider with any other
 * tag, changes nothing. Camera.main needs a camera tagged MainCamera in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerColor : MonoBehaviour
{
    /// <summary>
    /// The eleven color objects, Red through White, are toggled as a set; a new color needs a field
    /// here, a false call in every existing block and a block of its own.
    /// </summary>
    public GameObject Red;
    public GameObject Pink;
    public GameObject Purple;
    public GameObject Orange;
    public GameObject Green;
    public GameObject Grey;
    public GameObject Brown;
    public GameObject Bluer;
    public GameObject Blue;
    public GameObject Yellow;
    public GameObject White;
    /// <summary>
    /// Swapped by the Menu tag only.
    /// </summary>
    public GameObject cameraMenu;
    public GameObject cameraCharacter;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            Plane plane = new Plane(Vector3.forward, transform.position);
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            float dist = 0;
            RaycastHit hit1;


            if (plane.Raycast(ray, out dist))
            {
                Vector3 hitPoint = ray.GetPoint(dist);
                Vector3 targetPosition = ray.GetPoint(dist);
            }
            // A GameObject carries a single tag, so at most one of the independent checks below
            // fires for a given hit.
            if (Physics.Raycast(ray, out hit1, 100))
            {
                // Leaves the color objects untouched; only the two camera objects change.
                if (hit1.collider.gameObject.tag == "Menu")
                {
                    cameraMenu.SetActive(true);
                    cameraCharacter.SetActive(false);
                }
                // Tag Red activates Red and its children, and deactivates the other ten
                // recursively; clicking Red again re-sends the same states.
                if (hit1.collider.gameObject.tag == "Red")
                {
                    Red.SetActiveRecursively(true);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);

                }
                // Tag Pink: only the Pink call passes true, matching the Red pattern above.
                if (hit1.collider.gameObject.tag == "Pink")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(true);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Purple: Purple becomes the active variant and the remaining ten are switched
                // off with their children.
                if (hit1.collider.gameObject.tag == "Purple")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(true);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Orange: same exclusive pattern, with the fourth call passing true.
                if (hit1.collider.gameObject.tag == "Orange")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(true);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Green: Green on, all other color objects off, including any children they
                // carry.
                if (hit1.collider.gameObject.tag == "Green")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(true);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Grey: Grey on, the rest off; the calls keep the same field order as every
                // block.
                if (hit1.collider.gameObject.tag == "Grey")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(true);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Brown: Brown on, the other ten off.
                if (hit1.collider.gameObject.tag == "Brown")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(true);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Bluer is its own tag and field, separate from Blue below; only Bluer's call
                // passes true.
                if (hit1.collider.gameObject.tag == "Bluer")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(true);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Blue: Blue on, Bluer and the rest off, so the two blue variants never stay
                // active together after a click.
                if (hit1.collider.gameObject.tag == "Blue")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(true);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(false);
                }
                // Tag Yellow: Yellow on, the other ten off.
                if (hit1.collider.gameObject.tag == "Yellow")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(true);
                    White.SetActiveRecursively(false);
                }
                // Tag White, the last block: White on and every other color object off.
                if (hit1.collider.gameObject.tag == "White")
                {
                    Red.SetActiveRecursively(false);
                    Pink.SetActiveRecursively(false);
                    Purple.SetActiveRecursively(false);
                    Orange.SetActiveRecursively(false);
                    Green.SetActiveRecursively(false);
                    Grey.SetActiveRecursively(false);
                    Brown.SetActiveRecursively(false);
                    Bluer.SetActiveRecursively(false);
                    Blue.SetActiveRecursively(false);
                    Yellow.SetActiveRecursively(false);
                    White.SetActiveRecursively(true);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
