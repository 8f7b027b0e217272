/*
 * Sends this object's NavMeshAgent once, on Start, toward the target's position at that moment;
 * later target movement is not followed.
 */
using UnityEngine;

[System.Serializable]
public class NavAI : MonoBehaviour {

	private NavMeshAgent agent;
	public GameObject target;
	
	public virtual void Start() {
		agent = GetComponent<NavMeshAgent>();
		
		agent.SetDestination(target.transform.position);
					
	}
	
	public virtual void Main() {
		
	}

}
