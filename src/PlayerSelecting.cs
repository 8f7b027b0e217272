/*
 * Switches its eleven colour objects off on every frame it is enabled, so they stay hidden until
 * another component disables it. SetActive turns off only each object itself, not its children's
 * own flags.
 */
using UnityEngine;
[System.Serializable]
public class PlayerSelecting : MonoBehaviour
{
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

	public void  Update ()
	{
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
}
