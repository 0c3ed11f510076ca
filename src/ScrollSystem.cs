/*
 * Scrolls the map camera in fixed vertical steps from swipes and turns taps into selections. Each
 * frame it checks the bound visibility and reads touch input. It then moves the camera toward
 * targetPosition at a fixed speed. Swipes change countTouch, which sets the target height. Taps
 * raycast through Camera.main and send the hit collider's name to MapEp1Script. MapEp1Script can
 * set the starting step through SetCountTouch.
 */
using UnityEngine;

public class ScrollSystem : MonoBehaviour {
	
	public GameObject logic;
	public GameObject upBound;
	public GameObject downBound;
	public GameObject camera;
	
	private GameObject globalObject;
	private Vector2 startPosition;
	private Vector2 currentPosition;
	private Vector2 otherPosition;
	/// <summary>
	/// These values are in screen pixels. A movement of more than 10 pixels vertically from the
	/// touch start counts as a swipe.
	/// </summary>
	private float offset = 0.3f;
	
	
	private bool canMoveUp, canMoveDown;
	private Vector3 cameraStartPosition;
	private Vector3 targetPosition;
	private float speed = 15.0f;
	private float distance = 10.0f;
	private int maxCountTouch = 5;
	private int countTouch;

	
	/// <summary>
	/// Allows one scroll step per gesture. It is cleared after a step and set again when the finger
	/// lifts.
	/// </summary>
	private bool touched = true;
	
	// Use this for initialization
	void Awake () {
		globalObject = GameObject.Find("GlobalObject");
		// The camera's position at load is the base height for every step, so it must be captured
		// before any SetCountTouch call.
		cameraStartPosition = camera.GetComponent<Transform>().position;
		targetPosition = cameraStartPosition;
		
	}

	
	// Update is called once per frame
	void Update () {
		ControlCameraPosition();
		TouchReleaved ();
		// MoveTowards moves at most 15 units per second, so a jump of several steps glides rather
		// than snaps.
		camera.GetComponent<Transform>().position = Vector3.MoveTowards (camera.GetComponent<Transform>().position, targetPosition, speed * Time.deltaTime);
		
	}
	void TouchReleaved(){
		
		if (Input.touchCount > 0 ){
			
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				startPosition = Input.GetTouch(0).position;
				currentPosition = startPosition;
			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended ){
				currentPosition = Input.GetTouch(0).position;
				
				// A release within 10 pixels vertically of the start counts as a tap. This also
				// holds for a finger that swiped and came back.
				if(currentPosition.y > startPosition.y - distance && currentPosition.y < startPosition.y + distance){
					
					TapReleaved();
				}
				touched = true;
				
			}
			if(Input.GetTouch(0).phase == TouchPhase.Moved ){
				
				currentPosition = Input.GetTouch(0).position;
				
				// Dragging the finger upward lowers the camera, and dragging downward raises it.
				if(currentPosition.y > startPosition.y + distance){
					
					if(touched){
						GoDown();
						touched = false;
					}
					
				}
				
				else if(currentPosition.y < startPosition.y - distance && touched){
					
					
					GoUp();
					touched = false;
					
					
				}
				
			}
			
			
		}
	}
	
	void TapReleaved(){
		
		// The ray is cast from the primary camera, not the camera field. Every collider along it
		// is checked, not only the nearest.
		Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
		
		foreach (RaycastHit hit in Physics.RaycastAll(ray)) {
			
			// "Special" colliders are level or boss buttons, and "Shark" colliders are video
			// buttons. Each hit is dispatched by its object name.
			if(hit.collider.tag.Equals("Special")){
				
				logic.GetComponent<MapEp1Script>().SetSelection(hit.collider.name);
				
			}
			
			if(hit.collider.tag.Equals("Shark")){
				
				logic.GetComponent<MapEp1Script>().SetVideoSelected(hit.collider.name);
				
				
			}
		}
		
	}
	
	void GoUp(){
		
		// Steps stay within 0 to 5. The target height is the start height plus 3.84 per step, so
		// step 2 is 7.68 above the start.
		if(countTouch+1 <=maxCountTouch){
			countTouch++;
			targetPosition.y = cameraStartPosition.y + (countTouch*3.84f);
		}
		
	}
	void GoDown(){
		if(countTouch-1 >= 0){
			countTouch--;
			targetPosition.y = cameraStartPosition.y + (countTouch*3.84f);
		}
		
	}


	
	/// <summary>
	/// Records whether each bound marker is currently rendered by any camera.
	/// </summary>
	void ControlCameraPosition(){
		
		
		if(upBound.renderer.isVisible){
			
			
			canMoveUp = false;
		}
		else{
			
			
			canMoveUp = true;
		}
		
		if(downBound.renderer.isVisible){
			canMoveDown = false;
		}
		else{
			canMoveDown = true;
		}
		
	}
	
	/// <summary>
	/// Jumps the target to a given step without range checks. The camera then glides there in
	/// Update.
	/// </summary>
	public void SetCountTouch(int countTouch){
		this.countTouch = countTouch;
		targetPosition.y = cameraStartPosition.y + (countTouch*3.84f);
	}
	
}
