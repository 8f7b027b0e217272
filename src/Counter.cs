using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Counter : MonoBehaviour
{
	public float Points;

	public void Update()
	{
		Points += Time.deltaTime; //a point for every second you stay alive
		GetComponent<Text> ().text = ((int)Points).ToString (); //shows the whole points on the text
	}

	public void Enemykill ( int Hit ) //sent by EnemySwarm to the score when an enemy hits you
	{
		Points += Hit;
	}
}
