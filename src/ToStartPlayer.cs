/*
 * Keeps ToStart active until a left click's physics ray hits an object tagged Character1 through
 * Character10. That hit sets color, and ToStart is then hidden on every later frame; nothing here
 * clears color again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ToStartPlayer : MonoBehaviour
{

	public GameObject ToStart;
	public bool color;

	public void Update ()
	{
		if (!color)

			ToStart.SetActiveRecursively (true);
		
		// Both visibility checks run before the click test, so a click that sets color only hides
		// ToStart on the next frame.
		if (color)

			ToStart.SetActiveRecursively (false);
		
		 

		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			var plane = new Plane (Vector3.forward, this.transform.position);
			var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			float hitdist = 0.0f;

			if (plane.Raycast (ray, out hitdist)) {
				var targetPoint = ray.GetPoint (hitdist);
				var targetRotation = Quaternion.LookRotation (targetPoint);
			}

			RaycastHit hit;

			// The ray starts at the main camera and passes through the cursor. Only 3D colliders
			// within 100 units of it can set color.
			if (Physics.Raycast(ray,out hit, 100.0f)){



				if (hit.collider.gameObject.tag == "Character1") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character2") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character3") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character4") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character5") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character6") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character7") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character8") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character9") {
					color = true;

				}

				if (hit.collider.gameObject.tag == "Character10") {
					color = true;


				}
			}
		}
	}

}
