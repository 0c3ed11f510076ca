/*
 * Runs the boss level intro once the tutorial object is inactive: shows a play button, then on
 * press plays this object's animation and a rewind sound. After the animation ends it hands over
 * to the tutorial player when GetTutorialEp1 is true, or otherwise counts down 3, 2, 1, Go and
 * activates the player and the boss logic.
 */
using UnityEngine;
using System.Collections;

public class InitialScriptBoss1 : MonoBehaviour {
	
	private GameObject globalObject;
	public AudioClip rewindClip;
	
	public GameObject tutorial;
	
	public GameObject firstText;
	public GameObject playButton;
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject textGo;
	
	public GameObject bossLogic;
	public GameObject player;
	public GameObject tutorialPlayer;

	private bool gameStarted;
	private bool buttonClicked;
	private bool animationPlayed;
	
	private Vector3 endPosition;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!tutorial.activeSelf && !gameStarted){
			gameStarted = true;
			firstText.SetActive(true);
			playButton.SetActive(true);
		}
		
		// PlayPressed only sets this flag; handling it here and clearing it starts the animation
		// once per press.
		if(buttonClicked){
			buttonClicked = false;
			
			GetComponent<Animation>().Play();
			GetComponent<AudioSource>().PlayOneShot(rewindClip);
			
			animationPlayed = true;
		}
		
		if(animationPlayed && !GetComponent<Animation>().isPlaying){
			if(globalObject.GetComponent<GlobalObjectScript>().GetTutorialEp1()){
				
					endPosition = transform.position;

					gameObject.SetActive(false);
					tutorialPlayer.SetActive (true);

			}else{
				StartCoroutine("CoroutinePressed");
			}
		}
	}
	
	public void PlayPressed(){
		buttonClicked = true;
	}
	
	public IEnumerator CoroutinePressed(){
		
		// Clearing the flag before the first yield stops Update from starting the countdown again
		// on later frames.
		animationPlayed = false;
		
		firstText.SetActive(false);
		playButton.SetActive(false);
		
		text3.SetActive(true);
		yield return new WaitForSeconds(1f);
		text3.SetActive(false);
		text2.SetActive(true);
		yield return new WaitForSeconds(1f);
		text2.SetActive(false);
		text1.SetActive(true);
		yield return new WaitForSeconds(1f);
		text1.SetActive(false);
		
		textGo.SetActive(true);
		yield return new WaitForSeconds(1f);
		textGo.SetActive(false);
		
		player.SetActive(true);
		bossLogic.SetActive(true);

		gameObject.SetActive(false);
		
	}
}
