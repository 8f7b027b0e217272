/*
 * Lets the player pick one of ten characters by left-clicking it. Each click casts a ray from the
 * main camera through the cursor, and a hit on a collider tagged Character1 to Character10
 * activates the matching object with its children and deactivates the other nine. No selection is
 * stored anywhere: the active object is the selection, and each character click fully replaces it.
 * Clicks that miss, or that hit something with another tag, leave the current choice unchanged.
 */
using UnityEngine;
[System.Serializable]
public class PlayerSelect : MonoBehaviour
{
	/// <summary>
	/// Slots are matched to tags by number, so slot CharacterN answers to tag CharacterN. Swapping
	/// two assignments in the Inspector swaps which object a click shows.
	/// </summary>
	public GameObject Character1;
	public GameObject Character2;
	public GameObject Character3;
	public GameObject Character4;
	public GameObject Character5;
	public GameObject Character6;
	public GameObject Character7;
	public GameObject Character8;
	public GameObject Character9;
	public GameObject Character10;

	/// <summary>
	/// This runs every frame but acts only in the frame the left mouse button goes down.
	/// </summary>
	public void Update()
	{
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			RaycastHit hit;
			// This needs a camera tagged MainCamera; with none, Camera.main returns null and the
			// line throws.
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// The 3D raycast reaches 100 units and only sees 3D colliders, so character objects
			// need a Collider, not a Collider2D, to be clickable.
			if (Physics.Raycast (ray, out hit, 100)) {
				{
						// Each branch writes all ten objects, so the result does not depend on
						// what was active before, and any one tag matches at most one branch.
						if (hit.collider.gameObject.tag == "Character1") {
							Character1.SetActiveRecursively (true);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character2") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (true);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
		                if (hit.collider.gameObject.tag == "Character3") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (true);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character4") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (true);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character5") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (true);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character6") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (true);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character7") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (true);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character8") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (true);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (false);
						}
						if (hit.collider.gameObject.tag == "Character9") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (true);
							Character10.SetActiveRecursively (false);
						}
						// Adding an eleventh character means a new field, a new tag and a new
						// branch, plus a false line for it in every existing branch.
						if (hit.collider.gameObject.tag == "Character10") {
							Character1.SetActiveRecursively (false);
							Character2.SetActiveRecursively (false);
							Character3.SetActiveRecursively (false);
							Character4.SetActiveRecursively (false);
							Character5.SetActiveRecursively (false);
							Character6.SetActiveRecursively (false);
							Character7.SetActiveRecursively (false);
							Character8.SetActiveRecursively (false);
							Character9.SetActiveRecursively (false);
							Character10.SetActiveRecursively (true);
						}
				}
			}
		}
	}
}
