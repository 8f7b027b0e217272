using UnityEngine;
[System.Serializable]
public class Camera2D1 : MonoBehaviour
{
	public Transform Player;

	public void Update()
	{
		Vector3 camPosition = transform.position;
		camPosition.y = Player.position.y; //keeps the camera at the players height
		transform.position = camPosition;
	}
}
