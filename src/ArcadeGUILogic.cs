/*
 * Drives the arcade HUD: a row of heart objects tracks lives, two text fields show the normal and
 * doubled scores, and three groups of feedback objects animate in and out when a bonus starts or
 * ends. The caller invokes SetInsane once at start when needed, then DecreaseLife, IncreaseLife,
 * UpdateScore and the ActivateFeedback/DeactivateFeedback pair as game events happen. actualLife
 * is the only state kept between calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ArcadeGUILogic : MonoBehaviour {

	public GameObject spock;
	public GameObject[] heartFull;
	public GameObject[] heartEmpty;
	public GameObject[] fastFeedback;
	public GameObject[] doubleFeedback;
	public GameObject[] invFeedback;

	public GameObject textNormal;
	public GameObject textDouble;

	/// <summary>
	/// Index of the rightmost full heart, so heartFull needs at least three entries. DecreaseLife
	/// uses it before decrementing and IncreaseLife after incrementing.
	/// </summary>
	private int actualLife = 2;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Leaves a single life: only heartFull[0] and heartEmpty[2] stay visible, and actualLife
	/// points at index 0.
	/// </summary>
	public void SetInsane(){
		actualLife = 0;

		heartFull [1].SetActive (false);
		heartFull [2].SetActive (false);

		heartEmpty [0].SetActive (false);
		heartEmpty [1].SetActive (false);
	}
	
	/// <summary>
	/// 0 selects the fast group, 1 the double group and 2 the invincibility group; any other number
	/// starts nothing.
	/// </summary>
	public void ActivateFeedback (int number){
		switch (number) {
		case 0: StartCoroutine ("FastFeedback"); break;
		case 1: StartCoroutine ("DoubleFeedback"); break;
		case 2: StartCoroutine ("InvFeedback"); break;
		}
	}
	
	public void DecreaseLife(){
		heartFull [actualLife].GetComponent<HelatScript> ().Decrease ();
		actualLife--;
	}
	
	public void IncreaseLife(){
		actualLife++;
		heartFull [actualLife].GetComponent<HelatScript> ().Increase ();

		// Gives roughly a one-in-five chance of playing the spock animation for each life gained.
		if (Random.Range (0, 1.0f) > 0.8f) {
			spock.GetComponent<Animation>().Play();		
		}

	}
	
	public void UpdateScore(int point){
		textNormal.GetComponent<Text> ().text = point.ToString();
	}
	
	public void UpdateScore(int normal, int doublePoint){
		textNormal.GetComponent<Text> ().text = normal.ToString();
		textDouble.GetComponent<Text> ().text = doublePoint.ToString();
	}
	
	public void DeactivateFeedback (int number){
		switch (number) {
		case 0: StartCoroutine ("FastFeedbackOver"); break;
		case 1: StartCoroutine ("DoubleFeedbackOver"); break;
		case 2: StartCoroutine ("InvFeedbackOver"); break;
		}
	}

	/// <summary>
	/// Waits half a second before showing the group and firing its GoIn trigger.
	/// </summary>
	private IEnumerator FastFeedback(){
		yield return new WaitForSeconds (0.5f);
		foreach (GameObject feed in fastFeedback) {
			feed.SetActive(true);
			feed.GetComponent<Animator>().SetTrigger("GoIn");
		}
	}
	
	private IEnumerator DoubleFeedback(){
		yield return new WaitForSeconds (0.5f);
		foreach (GameObject feed in doubleFeedback) {
			feed.SetActive(true);
			feed.GetComponent<Animator>().SetTrigger("GoIn");
		}
	}
	
	private IEnumerator InvFeedback(){
		yield return new WaitForSeconds (0.5f);
		foreach (GameObject feed in invFeedback) {
			feed.SetActive(true);
			feed.GetComponent<Animator>().SetTrigger("GoIn");
		}
	}

	/// <summary>
	/// Each group is activated before its GoOut trigger is set, then hidden one second later once
	/// the exit animation has had time to run.
	/// </summary>
	private IEnumerator FastFeedbackOver(){
		foreach (GameObject feed in fastFeedback) {
			feed.SetActive(true);
			feed.GetComponent<Animator>().SetTrigger("GoOut");
		}
		yield return new WaitForSeconds (1.0f);
		foreach (GameObject feed in fastFeedback) {
			feed.SetActive(false);
		}
	}
	
	private IEnumerator DoubleFeedbackOver(){
		foreach (GameObject feed in doubleFeedback) {
			feed.SetActive(true);
			feed.GetComponent<Animator>().SetTrigger("GoOut");
		}
		yield return new WaitForSeconds (1.0f);
		foreach (GameObject feed in doubleFeedback) {
			feed.SetActive(false);
		}
	}
	
	private IEnumerator InvFeedbackOver(){
		foreach (GameObject feed in invFeedback) {
			feed.SetActive(true);
			feed.GetComponent<Animator>().SetTrigger("GoOut");
		}
		yield return new WaitForSeconds (1.0f);
		foreach (GameObject feed in invFeedback) {
			feed.SetActive(false);
		}
	}

}
