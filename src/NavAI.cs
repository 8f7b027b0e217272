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
			float forw;
		agent = GetComponent<NavMeshAgent>();
		
		agent.SetDestination(target.transform.position);
		
		forw = Vector3.Project(agent.desiredVelocity, transform.forward).magnitude;
					
	}
	
	public virtual void Main() {
		
	}

}
