/*
 * Runs the timed boss level: each frame it turns gems reported by the runner into score, updates
 * the time and score bars, and ends the level when the runner reaches the finish or the clock runs
 * out. The end sequence runs once, waits three seconds, then picks the lose, end or win screen
 * from the score and saves stars through the GlobalObject.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CatTankLogic : MonoBehaviour {

	public AudioSource audioSource;
	public AudioClip winClip;
	public GameObject textLeft;
	public Sprite redTimer;

	public GameObject gameGUI;
	public GameObject pauseGUI;
	public GameObject winGUI;
	public GameObject endGUI;
	public GameObject looseGUI;
	public GameObject timeGUI;
	public GameObject barScale;
	public GameObject feedBackTime;
	public GameObject raven;
	public bool leftActive;
	public GameObject catTank;

	private GameObject globalObject;

	private float currentScore;
	private bool overGame;
	private bool endGame;

	/// <summary>
	/// Each gem adds 1.3 points, so 26 gems (33.8) reach one star, 51 gems (66.3) two and 77 gems
	/// (100.1) three; below 33 the level is lost.
	/// </summary>
	private float maxScore = 102f;
	private float score1Star = 33f;
	private float score2Star = 66f;
	private float score3Star = 99f;

	private float timeMax = 150.0f;
	private float actualTime;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
		gameGUI.SetActive(true);
		catTank.SetActive(true);
		actualTime = timeMax;
	}

	// Update is called once per frame
	void Update () {

		// GetGem clears the runner's flag as it returns true, so each pickup scores once.
		if(catTank.GetComponent<CharacterBossEp1Script>().GetGem()){
			currentScore += 1.3f;
		}

		if(!endGame){
			UpdateTimeBar();
			UpdateScoreBar();
		}

		if(catTank.GetComponent<CharacterBossEp1Script>().GetFinish()){
			endGame = true;
		}

		// overGame is set before the coroutine's first yield, so only the first frame with endGame
		// starts the sequence.
		if(endGame && !overGame){
			EndGame();
		}
	}

	void EndGame(){
		StartCoroutine("EndGameRoutine");
	}

	IEnumerator EndGameRoutine(){

		overGame = true;

		gameGUI.SetActive(false);
		
		raven.GetComponent<Animator>().SetTrigger("Kill");

		yield return new WaitForSeconds(3.0f);

		if(currentScore < score1Star){

			looseGUI.SetActive(true);

		}else if(globalObject.GetComponent<GlobalObjectScript>().GetStarBossEp1() == 0){

			endGUI.SetActive(true);
			audioSource.enabled = false;
			if(currentScore < score2Star){
				globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(1);
			}else if (currentScore < score3Star){
				globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(2);
			}else if(currentScore >= score3Star){
				globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(3);
			}

		}else if(currentScore < score2Star){

			globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(1);
			winGUI.SetActive(true);
			winGUI.GetComponent<WinGUILogic>().SetGUI(1);

		}else if (currentScore < score3Star){
			
			globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(2);
			winGUI.SetActive(true);
			winGUI.GetComponent<WinGUILogic>().SetGUI(2);
			
		}else if(currentScore >= score3Star){

			globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(3);
			winGUI.SetActive(true);
			winGUI.GetComponent<WinGUILogic>().SetGUI(3);
		}
	}

	void UpdateScoreBar(){
		barScale.GetComponent<ScoreLogic>().SetScore(currentScore);
	}

	void UpdateTimeBar(){
		actualTime -= Time.deltaTime;

		// Under 20 seconds the timer turns red; under 10 the warning text shows once, guarded by
		// leftActive, and WaitLeft hides it after three seconds.
		if(actualTime < 20.0f){
			timeGUI.GetComponent<Image>().sprite = redTimer;
			feedBackTime.SetActive(true);
		}

		if(actualTime < 10.0f && !leftActive){
			leftActive = true;
			textLeft.SetActive(true);
			StartCoroutine("WaitLeft");
		}

		// Running out of time zeroes the score, so EndGameRoutine takes the lose branch, and it
		// stops the runner.
		if(actualTime < 0.0f){
			endGame = true;
			currentScore = 0.0f;
			catTank.GetComponent<CharacterBossEp1Script>().SetCanMove();
		}

		// Fill is the remaining fraction, e.g. 75 of 150 seconds gives 0.5.
		timeGUI.GetComponent<Image>().fillAmount = (actualTime/timeMax);
	}

	IEnumerator WaitLeft(){
		yield return new WaitForSeconds(3.0f);
		textLeft.SetActive(false);
	}
}
