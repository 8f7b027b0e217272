/*
 * Runs a parkour character: each frame it casts short forward rays from four trigger objects and,
 * with the B button held, starts a vault, kong or climb. Each move is a coroutine that plays its
 * animation and clears its flag after a delay. The walk animation plays whenever no move flag is
 * set. A hit from the far top trigger marks the character as at a ledge top for one second, which
 * blocks kong and vault.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Parkour2 : MonoBehaviour {

	public bool IsVaulting;
	public bool IsKonging;
	public bool IsClimbing;
	public bool IsAtLedgeTop;
	public  GameObject TriggerTop;
	public  GameObject TriggerBottom;
	public  GameObject TriggerBottomFar;
	public  GameObject TriggerTopFar;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		RaycastHit hit;
		hit = new RaycastHit();
		RaycastHit hit2;
		hit2 = new RaycastHit();
		RaycastHit hit3;
		hit3 = new RaycastHit();
		RaycastHit hit4;
		hit4 = new RaycastHit();
		
	
	if(IsKonging == false && IsClimbing == false && IsVaulting == false){
			GetComponent<Animation>().Play("ParkourWalk"); 
		}
	
	
 	// While this ray hits, the climb, kong and vault checks are all skipped and another TopStop
 	// starts every frame; each one clears IsAtLedgeTop one second after it started.
 	if(Physics.Raycast(TriggerTopFar.transform.position,  TriggerTopFar.transform.forward, out hit3, 1.1f)){
		
		IsAtLedgeTop = true; 
		IsVaulting = false; 
		IsKonging = false; 
		
		if(IsAtLedgeTop == true){
		
			StartCoroutine( TopStop() ); 
		}
	}else{
 	// Climb needs the top trigger hit, B held and no climb under way; it does not check IsAtLedgeTop.
 	if(Physics.Raycast(TriggerTop.transform.position,  TriggerTop.transform.forward, out hit2, 1) && IsClimbing == false && Input.GetButton("B")){
		
		IsClimbing = true; 
			IsKonging = false; 
			IsVaulting= false; 
			print("GOPARKOUR");
			
				if(IsClimbing == true){
			
					StartCoroutine( ClimbRoutine() );
				}
	}
	// When this ray hits with B held and no kong under way, the kong lifts the character 1.4 units
	// at once and starts KongRoutine.
	if(Physics.Raycast(TriggerBottomFar.transform.position,  TriggerBottomFar.transform.forward, out hit2, 1) && IsAtLedgeTop == false && IsKonging == false && Input.GetButton("B")){
		
		IsKonging = true; 
			IsVaulting = false; 
			IsClimbing = false; 
			print("GOPARKOUR");
			
		if(IsKonging == true){
			
					StartCoroutine( KongRoutine() );
					Vector3 kongPosition = this.transform.position;
					kongPosition.y = kongPosition.y + 1.4f; 
					this.transform.position = kongPosition;
		}
			
			}
	
	
	
	// While a vault is under way the bottom ray is not checked, so one vault lifts the character
	// 1.2 units once.
	if(Physics.Raycast(TriggerBottom.transform.position, TriggerBottom.transform.forward, out hit, 1) && IsAtLedgeTop == false && IsVaulting == false ){
		if(Input.GetButton("B")){
		
			IsVaulting = true; 
			IsKonging = false; 
			IsClimbing = false; 
			print("GOPARKOUR");
			
		}
		if(IsVaulting == true){
			
					StartCoroutine( VaultRoutine() );
					Vector3 vaultPosition = this.transform.position;
					vaultPosition.y = vaultPosition.y + 1.2f; 
					this.transform.position = vaultPosition;
		}else{
			}
		}
	}
	}
	
	public virtual IEnumerator  VaultRoutine (){
		GetComponent<Animation>().Play("ParkourVault");
		yield return new WaitForSeconds(1);
		IsVaulting = false; 
	}
	public virtual IEnumerator  KongRoutine (){
		GetComponent<Animation>().Play("Kong");
		yield return new WaitForSeconds(1.5f);
		IsKonging = false; 
	}
		/// <summary>
		/// Climb lifts 1 unit at the end, after its 0.8 second wait, while vault and kong lift
		/// before their animations.
		/// </summary>
		public virtual IEnumerator  ClimbRoutine (){
		GetComponent<Animation>().Play("ParkourClimb");
		yield return new WaitForSeconds(0.8f);
		IsClimbing = false; 
		Vector3 climbPosition = this.transform.position;
		climbPosition.y = climbPosition.y + 1;
		this.transform.position = climbPosition;
	}
	
		public virtual IEnumerator  TopStop (){
		yield return new WaitForSeconds(1);
 
		IsAtLedgeTop = false; 
	}
	
	public virtual void Main() {
		
	}
}
