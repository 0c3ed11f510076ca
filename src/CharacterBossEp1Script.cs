/*
 * Moves the runner right at a speed that ramps up each frame and reads mouse drags as swipes: an
 * upward drag jumps, a downward drag slides by shrinking the collider for a second. Triggers drive
 * the level: obstacles stop and damage it, loop triggers send it back and respawn obstacles a set
 * number of times per section, and gem and finish triggers set flags that CatTankLogic polls
 * through GetGem and GetFinish.
 */
using UnityEngine;
using System.Collections;

public class CharacterBossEp1Script : MonoBehaviour {

	public AudioClip goodObject;
	public AudioClip badObjcet;

	public Transform[] startPoint;
	public GameObject[] spawnPoints;
	public GameObject catTank;

	public float maxSpeed;
	public float currentSpeed;
	public float jumpForce;
	public int numberOfLoop;

	private int indexStartPoint;
	private int loopTriggerCounter;
	private Vector3 startPosition;
	private Vector3 endPosition;

	private Vector2 normalSize;
	private Vector2 normalCenter;
	private float moveCenterY;

	private bool gem;
	private bool canMove = true;
	private float offSet = 1.0f;	

	private GameObject clone;

	private bool canJump = true;
	private bool canCheck = true;

	// Use this for initialization
	void Start () {
		indexStartPoint = 0;
		currentSpeed = 0;
		normalSize = gameObject.GetComponent<BoxCollider2D>().size;
		moveCenterY = normalSize.y/4f;
		normalCenter = gameObject.GetComponent<BoxCollider2D>().center;
	}

	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonUp(0)){
			// canCheck is cleared after a downward swipe, so only a new press can start another
			// check.
			canCheck = true;
		}

		if(canMove){
			if(canCheck){
				CheckSwipe();
			}
			transform.Translate(Vector3.right * Time.deltaTime * currentSpeed);
		}

		if(currentSpeed < maxSpeed && canMove){
			// The ramp adds 0.05 per frame, not per second, so acceleration follows the frame
			// rate.
			currentSpeed += 0.05f;
		}
	}

	void CheckSwipe(){
		if(Input.GetMouseButtonDown(0)){
			startPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
		if(Input.GetMouseButton(0)){
			endPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// A swipe needs more than offSet (1 world unit) of vertical travel; canJump stays
			// false until the runner touches BackGroundCollider, which blocks a second jump in the
			// air.
			if((startPosition.y < (endPosition.y  - offSet)) && canJump == true){
				StopCoroutine("SwipeDown");
				EndSwipeDown();
				canJump = false;
				GetComponent<Rigidbody2D>().AddForce(Vector2.up*jumpForce);
				catTank.GetComponent<Animator>().SetTrigger("Jump");

			}if((startPosition.y - offSet) > endPosition.y){
				if(canJump == true){
					StopCoroutine("SwipeDown");
					if(!catTank.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Scivola")){
						catTank.GetComponent<Animator>().SetTrigger("Down");
					}
					// Halving the height and lowering the center by a quarter height keeps the
					// bottom edge: with height 2 and center 0, the slide box has height 1 and
					// center -0.5, its bottom still at -1.
					gameObject.GetComponent<BoxCollider2D>().size = new Vector2(normalSize.x,normalSize.y/2f);
					gameObject.GetComponent<BoxCollider2D>().center = new Vector2(normalCenter.x,normalCenter.y - moveCenterY);
					StartCoroutine("SwipeDown");
				}
				canCheck = false;
			}
		}
	}

	/// <summary>
	/// Started and stopped by name, so the string StopCoroutine calls can cancel a pending restore
	/// before a new one begins.
	/// </summary>
	IEnumerator SwipeDown(){
		yield return new WaitForSeconds(1.0f);
		if(!catTank.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Idle")){
			catTank.GetComponent<Animator>().SetTrigger("Idle");
		}
		EndSwipeDown();
	}

	void EndSwipeDown(){
		gameObject.GetComponent<BoxCollider2D>().size = (normalSize);
		gameObject.GetComponent<BoxCollider2D>().center = (normalCenter);
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.name == "BackGroundCollider"){
			if(catTank.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Jump")){
				catTank.GetComponent<Animator>().SetTrigger("Idle");

			}
			canJump = true;
		}
	}

	void OnTriggerEnter2D(Collider2D collider){
		if(collider.tag == "Shark" || collider.tag == "JellyFish" || collider.tag == "Special"){
			gameObject.GetComponent<AudioSource>().PlayOneShot(badObjcet);
			// Speed drops to zero and Update ramps it up again; the collider is restored at once
			// and SwipeDown returns the animation to idle after a second.
			currentSpeed = 0;
			StopCoroutine("SwipeDown");
			EndSwipeDown();
			catTank.GetComponent<Animator>().SetTrigger("Damage");
			StartCoroutine("SwipeDown");
			collider.gameObject.GetComponent<ObstacleScript>().DestroyMe();

		}else if(collider.tag == "LoopTrigger"){
			// With numberOfLoop 2, the first two hits respawn the current section's obstacles and
			// move the runner back to its start point's x; the third advances to the next section
			// without moving it.
			if(loopTriggerCounter < numberOfLoop){
				spawnPoints[indexStartPoint].GetComponent<SpawnPointsScript>().InstantiateSpawnPoints();
				transform.position = new Vector3(startPoint[indexStartPoint].position.x,transform.position.y,transform.position.z);
				loopTriggerCounter ++;
			}else{
				indexStartPoint ++;
				loopTriggerCounter = 0;
			}
		}else if(collider.tag == "GameController"){
			currentSpeed = 18f;
		}else if(collider.tag == "Finish"){
			canMove = false;
		}else if(collider.tag == "GoodObject"){
			gameObject.GetComponent<AudioSource>().PlayOneShot(goodObject);
			gem = true;
			collider.GetComponent<GemScript>().DestroyMe();
		}
	}

	/// <summary>
	/// Returns true once per collected gem and clears the flag.
	/// </summary>
	public bool GetGem(){
		if(gem){
			gem = false;
			return true;
		}else{
			return false;
		}
	}

	public void SetCanMove(){
		canMove = false;
	}

	public bool GetFinish(){
		if(canMove){
			return false;
		}else{
			return true;
		}
	}
}
