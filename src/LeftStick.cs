/*
 * Turns an on-screen stick into movement for the 2D body on myTransform. Update measures the
 * Stick's horizontal distance to the Left and Right markers; while the left mouse button is held
 * it casts a ray from the cursor, and a hit on a Point object drags the Stick to the cursor and
 * sets Move, while a hit on Point2 sets U. Update also casts rays along the object's up and down
 * axes for Grey walls. FixedUpdate consumes these flags to apply wall jumps, a jump and sideways
 * pushes, so the flags carry requests between frames.
 */
using UnityEngine;

[System.Serializable]
public class LeftStick : MonoBehaviour {

	public Transform Hook;
	public bool IN;
	public Transform Left;
	public Transform Right;
	public Transform Up;
	public Transform myTransform;
	public bool L;
	public bool R;
	public bool U;
	public bool U2;
	
	
	public Transform Stick;
	public Transform Point;
	public float XL;
	public float XR;
	public float Y;
	
	public float SideForce;
	public float JumpForce;
	public float Len;
	public bool Move;
	public bool Hooks;
	public bool SideL;
	public bool SideR;
	public float SwitchTime;
	public float SwitchSpeed;
	
	private Vector3 targetPosition;
	
/// <summary>
/// SwitchSpeed 15 makes SwitchTime fall 15 per second, so the value 1 set after a wall jump runs
/// out after about 1/15 second.
/// </summary>
public LeftStick(){
		SwitchSpeed = 15;
		
		}
	
	public virtual void Start () {
		
		
	}
	
	public virtual void Update () {
	Plane playerPlane;
		Ray ray;
		RaycastHit hitInfo;
		
		
		
		
		RaycastHit RayHit;
	Vector3 fwd;
		// fwd, last and last2 are the object's local right, up and down axes in world space;
		// TransformDirection keeps them one unit long regardless of scale.
		fwd = transform.TransformDirection(Vector3.right);
		Debug.DrawRay(transform.position, fwd, Color.green);
		
		   Vector3 last ;
		
		 last = transform.TransformDirection(Vector3.up);
		Debug.DrawRay(transform.position, last, Color.green);
		Vector3 last2 ;
		 last2 = transform.TransformDirection(Vector3.down);
		
		Debug.DrawRay(transform.position, last2, Color.green);
		
		
		// XL and XR copy the Stick's horizontal distances to Left and Right, and Y its height
		// above Point; only LL and LR steer below.
		float LL = Mathf.Abs( (Left.position - Stick.position).x );
		float LR = Mathf.Abs( (Right.position - Stick.position).x );
		float YH = Stick.position.y - Point.position.y ;
		 XL = LL;
		 XR = LR;
		 Y = YH;
		// While SwitchTime is zero or more the wall checks are skipped, so a second wall grab
		// waits until the countdown goes below zero.
		if(SwitchTime >= 0){
		
		}else{
		
		 // A Grey hit along the local up axis sets SideL and freezes the body as kinematic;
		 // FixedUpdate then launches it up and to the left.
		 if(Physics.Raycast(transform.position, last, out RayHit, Len) ){
			if(RayHit.transform.gameObject.tag == "Grey"){
				  SideL = true; 
				myTransform.GetComponent<Rigidbody2D>().isKinematic = true;	
				}
			
		}
		// The same check along the local down axis sets SideR, which launches to the right.
		if(Physics.Raycast(transform.position, last2, out RayHit, Len) ){
			if(RayHit.transform.gameObject.tag == "Grey"){
				SideR = true;
				myTransform.GetComponent<Rigidbody2D>().isKinematic = true;	
				}
			
		}
		}
		
		
		
		SwitchTime -= Time.deltaTime * SwitchSpeed;
		// Any hit within Len along the local right axis sets U2, which stays set until a jump in
		// FixedUpdate clears it.
		if(Physics.Raycast(transform.position, fwd, Len) ){
			
			U2 = true; 
		}
		if(Input.GetKey(KeyCode.Mouse0))
			{
				// The cursor ray meets a plane facing +Z through this object, giving a world point
				// at the object's depth; if it misses, targetPosition keeps its previous value.
				playerPlane = new Plane(Vector3.forward, transform.position);
				 ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				 
				float hitdist = 0.0f;
				hitInfo = new RaycastHit();
			if (playerPlane.Raycast (ray, out hitdist))
			{
				targetPosition = ray.GetPoint(hitdist);
			}
			// A separate physics ray up to 100 units decides what was touched; the plane point is
			// used only for a Point hit.
			if(Physics.Raycast(ray, out hitInfo, 100f)  ){
				if(hitInfo.collider.gameObject.tag == "Point2"){
					U = true;
				}
				if(hitInfo.collider.gameObject.tag == "Point" ){
				Move = true; 
					// Zeroes the quaternion's raw z component and writes the rotation back before
					// the Stick is moved.
					Quaternion rotation = myTransform.rotation;
					rotation.z = 0;
					myTransform.rotation = rotation;
					Vector3 stickPosition = Stick.position;
					stickPosition.x = targetPosition.x; 
					stickPosition.y = targetPosition.y; 
					Stick.position = stickPosition;
				
				}
				
				}
			
			
			
			
			}
			else{
			
			// With the button up, Move and Hooks clear and the Stick returns to Point, so LL and
			// LR drop back to their resting values.
			Hooks = false;
			Move = false; 
					Vector3 stickPosition = Stick.position;
					stickPosition.x = Point.position.x; 
					stickPosition.y = Point.position.y; 
					Stick.position = stickPosition;
			
			}
			
			
				// Steering needs the Stick more than 5 units out: LL 7 and LR 2 sets R, while LL 3
				// and LR 4 changes nothing, so R and L keep their last values.
				if (LL > LR &&  LL> 5){
				R = true;
				L = false; 
				
					
					
					
				}else {	
				}
				
				if (LL < LR &&  LR > 5){
					L = true;
				R = false; 
					
				}else{
					}
			
	
		
	}
	
	public virtual void FixedUpdate () {
		// Wall jump: the body turns dynamic again, gets JumpForce×5 up and SideForce×10 sideways,
		// and SwitchTime 1 holds off another wall grab.
		if(SideR == true){
			myTransform.GetComponent<Rigidbody2D>().isKinematic = false;
			myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.up * JumpForce * 5);
			myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.right * SideForce * 10);
			SwitchTime = 1; 
			SideR = false; 
			
		}
			if(SideL == true){
			myTransform.GetComponent<Rigidbody2D>().isKinematic = false;
				myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.up * JumpForce * 5);
			myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.left * SideForce * 10);
			SwitchTime = 1;
			SideL = false;
			
		}
		
		// A tap on Point2 jumps only if the right-facing ray has also hit something; one jump
		// clears both flags.
		if(U == true && U2 == true ){
			
			Quaternion rotation = myTransform.rotation;
			rotation.z = 0; 
			myTransform.rotation = rotation;
					myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.up * JumpForce  );
					U = false; 
					U2 = false; 
					
		}
		
			 // Move pushes by SideForce on every physics step while the stick is held on a Point
			 // object; with neither R nor L set, nothing is pushed.
			 if(Move == true) {
					if(R == true){
					myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.right * SideForce);
							
					}
					if(L == true){
					myTransform.GetComponent<Rigidbody2D>().AddRelativeForce( Vector3.left * SideForce);
					}
					}
			
	}
	
	public virtual void Main() {
		
	}

}
