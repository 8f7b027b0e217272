/*
 * Runs a character picker with a colour stage. Until a character is clicked, it keeps the
 * PlayerSelecting component on ToStart enabled, shows NoPlayerButColor and hides every colour and
 * OtherColor object. Once a character is clicked, color becomes true, and from the next frame on
 * it disables PlayerSelecting, shows Red and hides the rest. Clicks are read by a 3D raycast from
 * the main camera, and a hit on a collider tagged Character1 to Character10 leaves only that
 * character object active. The color flag is the only state linking the two halves, and clicks
 * change it only after that frame's state block has already run.
 */
using UnityEngine;
[System.Serializable]
public class PlayerColorGroup : MonoBehaviour
{
	/// <summary>
	/// These are the eleven colour objects. While color is false all eleven are switched off every
	/// frame; while it is true Red is switched on and the other ten off every frame.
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
	/// These are the ten character objects. A click on a collider tagged CharacterN activates
	/// CharacterN with its children and deactivates the other nine, so after any character click
	/// exactly one of them is active.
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
	/// Any character click sets this to true, and the top of every Update reads it. Nothing in this
	/// class sets it back to false, so once a character is picked the colour state holds until
	/// other code resets it.
	/// </summary>
	public bool color = false;
	public float SwitchTime = 0;
	public float SwitchSpeed = 15;
	/// <summary>
	/// This is shown every frame while no character has been picked, and hidden by the click that
	/// picks one.
	/// </summary>
	public GameObject NoPlayerButColor;
	/// <summary>
	/// These ten are hidden every frame in both states, so they stay off for as long as this
	/// component is enabled.
	/// </summary>
	public GameObject OtherColor1;
	public GameObject OtherColor2;
	public GameObject OtherColor3;
	public GameObject OtherColor4;
	public GameObject OtherColor5;
	public GameObject OtherColor6;
	public GameObject OtherColor7;
	public GameObject OtherColor8;
	public GameObject OtherColor9;
	public GameObject OtherColor10;
	/// <summary>
	/// This object must carry a PlayerSelecting component, whose enabled flag is kept opposite to
	/// color.
	/// </summary>
	public GameObject ToStart;

	public void  Update ()
	{
		// No character has been picked yet, so control goes to PlayerSelecting and every colour
		// object is cleared. SetActive here only turns off each object itself, not its children's
		// own flags.
		if (color == false) {
						ToStart.GetComponent<PlayerSelecting> ().enabled = true;
						NoPlayerButColor.SetActiveRecursively (true);
						OtherColor1.SetActiveRecursively (false);
						OtherColor2.SetActiveRecursively (false);
						OtherColor3.SetActiveRecursively (false);
						OtherColor4.SetActiveRecursively (false);
						OtherColor5.SetActiveRecursively (false);
						OtherColor6.SetActiveRecursively (false);
						OtherColor7.SetActiveRecursively (false);
						OtherColor8.SetActiveRecursively (false);
						OtherColor9.SetActiveRecursively (false);
						OtherColor10.SetActiveRecursively (false);
						Red.SetActive (false);
						Pink.SetActive (false);
						Purple.SetActive (false);
						Orange.SetActive (false);
						Green.SetActive (false);
						Grey.SetActive (false);
						Brown.SetActive (false);
						Bluer.SetActive (false);
						Blue.SetActive (false);
						Yellow.SetActive (false);
						White.SetActive (false);
				}
		// A character has been picked. Because color only changes in the click handling below, a
		// click's result shows from the next frame, and only one of these two blocks runs in any
		// frame.
		if (color) {
						OtherColor1.SetActiveRecursively (false);
						OtherColor2.SetActiveRecursively (false);
						OtherColor3.SetActiveRecursively (false);
						OtherColor4.SetActiveRecursively (false);
						OtherColor5.SetActiveRecursively (false);
						OtherColor6.SetActiveRecursively (false);
						OtherColor7.SetActiveRecursively (false);
						OtherColor8.SetActiveRecursively (false);
						OtherColor9.SetActiveRecursively (false);
						OtherColor10.SetActiveRecursively (false);
						// Disabling PlayerSelecting stops its Update, which would otherwise switch
						// its colour objects off every frame.
						ToStart.GetComponent<PlayerSelecting> ().enabled = false;
						// Red uses SetActive, so only the object itself is switched on, while the
						// other colours use SetActiveRecursively, which also switches all their
						// children.
						Red.SetActive (true);
						Pink.SetActiveRecursively (false);
						Purple.SetActiveRecursively (false);
						Orange.SetActiveRecursively (false);
						Green.SetActiveRecursively (false);
						Grey.SetActiveRecursively (false);
						Brown.SetActiveRecursively (false);
						Bluer.SetActiveRecursively (false);
						Blue.SetActiveRecursively (false);
						Yellow.SetActiveRecursively (false);
						White.SetActiveRecursively (false);
				}
		// GetKeyDown is true only in the frame the left button goes down, so holding the button
		// does not repeat the selection.
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Physics.Raycast is the 3D query, so only 3D colliders within 100 units of the camera
			// can be hit; 2D colliders are ignored.
			if (Physics.Raycast (ray, out hit, 100)) {
				{
						// A collider has one tag, so at most one of the ten branches runs, and a
						// hit on anything with another tag changes nothing. For example, clicking
						// a Character4 collider sets color, hides NoPlayerButColor and leaves only
						// Character4 active.
						if (hit.collider.gameObject.tag == "Character1") {
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
						if (hit.collider.gameObject.tag == "Character10") {
							color = true;
							NoPlayerButColor.SetActiveRecursively (false);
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
