using UnityEngine;
using System.Collections;
using UnityEngine.UI;

//SCRIPT DELLA LOGICA DELL'ARCADE
public class SubMarineArcadeLogic: MonoBehaviour {

	//Ogetto globale
	private GameObject globalObject;

	//Componenti GUI di gioco
	public GameObject camera;
	public GameObject gameGUI;
	public GameObject pauseGUI;
	public GameObject endGUI;

	public GameObject downTrigger;

	//ENTITA' NEL GIOCO
	public GameObject textScore;
	public GameObject newBestObj;
	public GameObject noBestObj;
	public GameObject textScoreBest;
	public GameObject[] textsMilestone;
	
	//Punteggi
	public int scoreParameter;
	private int currentScore;
	private int currentDoubleScore;
	private int sentNextDifficulty;

	public GameObject textGetLife;
	public GameObject textLoseLife;
	
	//Vite
	public int numLife;
	private int actualLife;
	
	//Suoni
	public AudioClip sharkSound;
	public AudioClip goodObjectSound;
	public AudioClip badObjectSound;
	public AudioClip jellyFishSound;

	public GameObject spawnPoint;
	public GameObject jellyFishSpawn;
	public GameObject sharkSpawn;
	public GameObject tutorialLogic;
	public GameObject player;
	public GameObject[] textCountdown;
	public GameObject sharks;	

	//Durata feedback
	public int feedbackDuration;
	public int lampeggiamentoDuration;

	private int actualPoint;
	private int normalPoint = 10;

	private bool beginGame;
	private bool endGame;
	private bool overGame;

	private bool canStart;
	
	private bool isInsane;


	private bool invincibility;
	private bool isDouble;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find ("GlobalObject");

		isInsane = globalObject.GetComponent<GlobalObjectScript> ().GetInsaneMode ();

		if (isInsane) {
			numLife = 1;
			gameGUI.GetComponent<ArcadeGUILogic>().SetInsane();
		}

		//INIZIALIZZO LE VITE
		actualLife = numLife;
		
		//INIZIALIZZO IL MOLTIPLICATORE DEL PUNTATE<
		actualPoint = normalPoint;
		
		player.GetComponent<SubmarineMove>().InizializeArcade();
				
		//START DEL GIOCO
		StartCoroutine ("BeginGame");
	}
	
	// Update is called once per frame////
	void Update () {
		
		//SE IL GIOCO NON è FINITO
		if (!endGame) {
			//VERIFICO LO STATO DEL GIOCATORE PER AGGIORNARE LO STATO
			//SE L'INIZIALIZZAZIONE TERMINATA
			if (canStart) {			
				CheckSituation ();
			}
		//CALCOLO IL PUNTAGGIO E MOSTRA L'END GUI
		}
		else {	
			if (!overGame){
				DownAudioPitch();
				StopCoroutine("StopFast");
				StopCoroutine("StopInvincibility");
				StopCoroutine("StopDoublePoint");
				StartCoroutine("EndGame");
			}
		}
	}

	
	//VERIFICO LO STATO DEL GIOCATORE
	private void CheckSituation(){
	
		//SE HO COLLISO CON UN GOOD OBJECT AUMENTO IL PUNTEGGIO E ME LO SEGNO
		if (player.GetComponent<SubmarineMove>().GetHitGoodObject()){
			gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectSound);
			currentScore += actualPoint;

			if (isDouble)
				currentDoubleScore += actualPoint;
		
			sentNextDifficulty += actualPoint;
		}
		
		//SE HO PRESO UN BONUS DI VELOCITA'
		if (player.GetComponent<SubmarineMove>().GetHitFastMove ()) {
			gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectSound);
			gameGUI.GetComponent<ArcadeGUILogic>().ActivateFeedback(0);
			player.GetComponent<SubmarineMove>().ActivateFeedback(0);
			UpAudioPitch();
			StartCoroutine ("StopFast");
		}
		
		//SE HO PRESO UN BONUS DI INVINCIBILITA'
		if (player.GetComponent<SubmarineMove>().GetHitInvincibility()) {
			gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectSound);
			gameGUI.GetComponent<ArcadeGUILogic>().ActivateFeedback(2);
			player.GetComponent<SubmarineMove>().ActivateFeedback(2);
			invincibility = true;
			UpAudioPitch();
			StartCoroutine ("StopInvincibility");
		}
		
		//SE HO PRESO IL BONUS PUNTO DOPPIO
		if (player.GetComponent<SubmarineMove>().GetHitDoublePoint()) {
			gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectSound);
			gameGUI.GetComponent<ArcadeGUILogic>().ActivateFeedback(1);
			player.GetComponent<SubmarineMove>().ActivateFeedback(1);
			actualPoint = normalPoint * 2;
			isDouble = true;
			UpAudioPitch();
			StartCoroutine ("StopDoublePoint");
		}
		
		//SE HO PRESO IL BONUS VITA
		if (player.GetComponent<SubmarineMove>().GetHitLife()) {
			gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectSound);
			//SONO SOTTO IL LIVELLO MASSIMO DI VITA
			if (actualLife < numLife) {
				textLoseLife.SetActive(false);
				textGetLife.SetActive(true);
				StartCoroutine("StopTextGetLife");
				actualLife++;
				gameGUI.GetComponent<ArcadeGUILogic>().IncreaseLife();
			}
		}

		//AUMENTO DIFFICOLTA'
		if (sentNextDifficulty >= scoreParameter){
			UpDifficulty(false);
			sentNextDifficulty = 0;
			
		}
		
		//SE HO COLLISO CON UN BAD OBJECT

		if (player.GetComponent<SubmarineMove>().GetHitBadObject() && !invincibility) {
			gameObject.GetComponent<AudioSource>().PlayOneShot(badObjectSound);
			DecreaseLife();
		}

		//SE HO COLLISO CON UNA MEDUSA

		if (player.GetComponent<SubmarineMove>().GetHitJellyFish() && !invincibility) {
			gameObject.GetComponent<AudioSource>().PlayOneShot(jellyFishSound);
			DecreaseLife();
		}
		
		//SE HO COLLISO CON UNO SQUALO
		
		if (player.GetComponent<SubmarineMove>().GetHitShark() && !invincibility) {	
				gameObject.GetComponent<AudioSource>().PlayOneShot(sharkSound);
				DecreaseLife();
		}
		
		//SE IL GIOCATORE NON HA PIù VITE RICHIEDO LA FINE DEL GIOCO
		if (actualLife <= 0)
			endGame = true;
		
		//AGGIORNO LO STATO DEL PUNTEGGIO NEL GUI
		UpdateScoreBar();
	}
	
	
	private void DecreaseLife(){
		actualLife--;
		gameGUI.GetComponent<ArcadeGUILogic>().DecreaseLife ();
		textGetLife.SetActive(false);
		textLoseLife.SetActive(true);
		StartCoroutine("StopTextLoseLife");
	}

	private IEnumerator StopTextLoseLife(){
		yield return new WaitForSeconds(2.0f);
		textLoseLife.SetActive(false);
	}

	//AUMENTO TEMPORANEO DEL PITCH
	private void UpAudioPitch(){
		camera.GetComponent<AudioSource>().pitch = 1.15f;
		
	}

	//RIPRISTINO PITCH
	private void DownAudioPitch(){
		camera.GetComponent<AudioSource>().pitch = 1.0f;

	}

	//DISATTIVO TEXT GET LIFE
	private IEnumerator StopTextGetLife(){
		yield return new WaitForSeconds(2.0f);
		textGetLife.SetActive(false);
	}

	//BONUS DI VELOCITA'
	private IEnumerator StopFast() {
		//ATTENDO
		yield return new WaitForSeconds (feedbackDuration - lampeggiamentoDuration);
		player.GetComponent<SubmarineMove> ().DeactivateFeedback (0);
		yield return new WaitForSeconds (lampeggiamentoDuration);
		gameGUI.GetComponent<ArcadeGUILogic>().DeactivateFeedback(0);
		DownAudioPitch();
	}

	//BONUS DI INVINCIBILITA'
	private IEnumerator StopInvincibility() {
		//ATTENDO
		yield return new WaitForSeconds (feedbackDuration - lampeggiamentoDuration);
		player.GetComponent<SubmarineMove> ().DeactivateFeedback (2);
		yield return new WaitForSeconds (lampeggiamentoDuration);
		gameGUI.GetComponent<ArcadeGUILogic>().DeactivateFeedback(2);
		yield return new WaitForSeconds(1.5f);
		//DISATTIVO INVINCIBILITA'
		invincibility = false;

		DownAudioPitch();
	}

	//BONUS DI PUNTO DOPPIO
	private IEnumerator StopDoublePoint() {
		//ATTENDO
		yield return new WaitForSeconds (feedbackDuration - lampeggiamentoDuration);
		player.GetComponent<SubmarineMove> ().DeactivateFeedback (1);
		yield return new WaitForSeconds (lampeggiamentoDuration);
		gameGUI.GetComponent<ArcadeGUILogic>().DeactivateFeedback(1);
		actualPoint = normalPoint;
		isDouble = false;
		yield return new WaitForSeconds (1.5f);
		currentDoubleScore = 0;
		DownAudioPitch();
	}

	//INIZIALIZZAZIONE DEL GIOCO
	private IEnumerator BeginGame(){

		yield return new WaitForSeconds(1.0f);
	
        textCountdown[0].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        textCountdown[0].SetActive(false);
        textCountdown[1].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        textCountdown[1].SetActive(false);
        textCountdown[2].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        textCountdown[2].SetActive(false);
        textCountdown[3].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        textCountdown[3].SetActive(false);

		gameGUI.SetActive(true);
		downTrigger.SetActive (true);
		spawnPoint.GetComponent<GoodObjectSpawnLogic> ().enabled = true;
		spawnPoint.GetComponent<BadObjectSpawnLogic> ().enabled = true;
		spawnPoint.GetComponent<BonusSpawnLogic> ().enabled = true;
		player.SetActive (true);
		sharks.SetActive (true);
		jellyFishSpawn.SetActive (true);
		sharkSpawn.SetActive (true);
		UpDifficulty (true);
		canStart = true;
	}

	private void UpDifficulty(bool firstTime){
		spawnPoint.GetComponent<BadObjectSpawnLogic> ().SetArcadeRange ();
		sharkSpawn.GetComponent<SharkAttackLogic> ().SetArcadeRange ();
		jellyFishSpawn.GetComponent<JellyFishSpawnLogic> ().SetArcadeRange ();

		if (!firstTime) {
			textsMilestone[Random.Range(0, textsMilestone.Length)].SetActive(true);
			StartCoroutine("StopMilestone");
			
			if (!isInsane)
				spawnPoint.GetComponent<BonusSpawnLogic>().InstantiateLife();
		}
	}

	private IEnumerator StopMilestone(){

		yield return new WaitForSeconds(2.0f);

		foreach (GameObject obj in textsMilestone){
			obj.SetActive(false);
		}

	}

	//FINE DEL GIOCO E MOSTRAGGIO DEL PUNTEGGIO
	private IEnumerator EndGame(){
		overGame = true;
		player.GetComponent<SubmarineMove>().DeactivateCollider();

		yield return new WaitForSeconds(2.0f);
		int actualBestScore = globalObject.GetComponent<GlobalObjectScript> ().GetScoreArcade ();
		sharks.SetActive (false);
		downTrigger.SetActive (false);
		gameGUI.SetActive (false);
		spawnPoint.GetComponent<BonusSpawnLogic>().EndMe();
		spawnPoint.GetComponent<GoodObjectSpawnLogic>().EndMe();
		spawnPoint.GetComponent<BadObjectSpawnLogic>().EndMe();
		jellyFishSpawn.GetComponent<JellyFishSpawnLogic>().EndMe();
		sharkSpawn.SetActive(false);
		player.GetComponent<SubmarineMove>().Die();
		
		yield return new WaitForSeconds(3.5f);

		player.SetActive(false);

		globalObject.GetComponent<GlobalObjectScript> ().SetScoreArcade (currentScore);
		endGUI.SetActive (true);

		//SE HO BATTUTO IL RECORD MOSTRO AVVISO
		if (actualBestScore < currentScore)
			newBestObj.SetActive(true);
		else {
			//SE NON HO BATTUTO RECORD MOSTRO IL PUNTEGGIO MASSIMO
			noBestObj.SetActive(true);
			
			
			textScoreBest.GetComponent<Text>().text = actualBestScore.ToString();	
		}

		//DEVO ASSEGNARE IL TESTO SUL PUNTEGGIO INDIPENDENTEMENTE
		textScore.GetComponent<Text>().text = currentScore.ToString();
		


	}

	//AGGIORNO PUNTE
	private void UpdateScoreBar(){
		
		if (isDouble)
		
			gameGUI.GetComponent<ArcadeGUILogic>().UpdateScore(currentScore, currentDoubleScore);
		
		else
		
			gameGUI.GetComponent<ArcadeGUILogic>().UpdateScore(currentScore);
	}
}
