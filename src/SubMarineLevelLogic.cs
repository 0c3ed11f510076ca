/*
 * Runs one round of the submarine minigame. Start reads the game type and difficulty from
 * GlobalObject, and the BeginGame coroutine plays a countdown and then switches on the player, the
 * spawners and, depending on the type, the sharks and jellyfish. From then on, Update calls
 * CheckSituation each frame. CheckSituation polls the read-and-clear hit flags on SubmarineMove
 * and DownTrigger, adjusts the score and remaining time, and refreshes both bars. When the timer
 * drops below zero, EndGame runs once: it shuts everything down, maps the score to zero to three
 * stars and saves any stars earned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SubMarineLevelLogic : MonoBehaviour
{
    //Sprite
    public Sprite redTimer;

    //GUI
    public GameObject gameGUI;
    public GameObject pauseGUI;
    public GameObject winGUI;
	public GameObject looseGUI;
    public GameObject timeGUI;
    public GameObject barScale;
    public GameObject feedBackTime;

    //Sound
    public AudioClip sharkSound;
	public AudioClip goodObjectSound;
	public AudioClip badObjectSound;
	public AudioClip jellyFishSound;

    //GameObject Game
    public GameObject spawnPoint;
    public GameObject jellyFishSpawn;
	public GameObject sharkSpawn;
	public GameObject tutorialLogic;
	public GameObject player;
	public GameObject downTrigger;

    public GameObject[] textCountdown;
    public GameObject sharks;

    //Parameter to script
    private GameObject globalObject;
	/// <summary>
	/// Only 1 and 2 are acted on. With 1, sharks are added. With 2, sharks and jellyfish are added.
	/// Any other value leaves only the falling objects.
	/// </summary>
	private int typeGame;
	private int difficultyGame;

    //Parameter
    private float maxScore = 102;
    private float score1Star = 33;
    private float score2Star = 66;
    private float score3Star = 99;
    private float pointGood = 2;
	private float timeMax = 90;
    private float currentScore;

    //Time
    private float actualTime;

    //Checking bool
    private bool beginGame;
    private bool endGame;
    private bool overGame;
    private bool canStart;
    private bool tenSecondLeft;

    // Use this for initialization
    void Start()
    {
        // The scene must contain an object named GlobalObject with a GlobalObjectScript. Otherwise
        // Find returns null and the next two lines throw.
        globalObject = GameObject.Find("GlobalObject");

        typeGame = globalObject.GetComponent<GlobalObjectScript>().GetTypeGame();
        difficultyGame = globalObject.GetComponent<GlobalObjectScript>().GetDifficulty();

        actualTime = timeMax;

        // Until this coroutine sets canStart, Update does nothing, so no score or time changes
        // during the countdown.
        StartCoroutine("BeginGame");
    }

    // Update is called once per frame
    void Update()
    {
		// Before the end, gameplay is checked only once the countdown is over. After endGame is
		// set, EndGame runs on the first such frame and overGame stops it from repeating.
		if (!endGame)
		{
            if (canStart)
            {
                CheckSituation();
            }

		}
		else
		{
            if (!overGame)
            {
                EndGame();
            }
		}

    }

    /// <summary>
    /// Each SubmarineMove and DownTrigger getter clears its flag when read. Polling once per frame
    /// therefore applies each flagged hit at most once. The timer also ticks only inside this call.
    /// </summary>
    private void CheckSituation()
    {
        //Aggiungo ed eventualmente tolgo punteggio
        if (player.GetComponent<SubmarineMove>().GetHitGoodObject())
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(goodObjectSound);
            currentScore += pointGood;
            // The score is clamped to 0..maxScore. For example, 101 + 2 becomes 102.
            if (currentScore > maxScore)
            {
                currentScore = maxScore;
            }
        }

        if (player.GetComponent<SubmarineMove>().GetHitBadObject())
        {
			gameObject.GetComponent<AudioSource>().PlayOneShot(badObjectSound);
			currentScore -= pointGood;
            if (currentScore < 0)
            {
                currentScore = 0;
            }
        }

        //Controllo se toccato Jellyfish
        if (player.GetComponent<SubmarineMove>().GetHitJellyFish())
        {
			gameObject.GetComponent<AudioSource>().PlayOneShot(jellyFishSound);
			// A jellyfish costs ten seconds. For example, 15 left becomes 5. With 8 left, the
			// value is clamped to 0, and UpdateTimeBar then subtracts deltaTime in the same frame,
			// which pushes it below zero and ends the round.
			actualTime -= 10;
            if (actualTime < 0)
            {
                actualTime = 0;
            }

            // This avoids restarting the flash while it is already showing. Below 20 seconds,
            // UpdateTimeBar keeps feedBackTime active every frame, so this coroutine no longer
            // starts.
            if (!feedBackTime.activeSelf)
            {
                StartCoroutine("MeduseFeedBack");
            }
        }

        //Controllo se toccato Squalo
        if (player.GetComponent<SubmarineMove>().GetHitShark())
        {
			gameObject.GetComponent<AudioSource>().PlayOneShot(sharkSound);
        }

        //Check downTrigger
        if (downTrigger.GetComponent<DownTrigger>().GetObjectFall())
        {
            // Each good object that reaches the bottom costs a quarter of a catch, which is 0.5
            // points.
            currentScore -= pointGood / 4;
            if (currentScore < 0)
            {
                currentScore = 0;
            }
        }

        //Aggiorna currentScore
        UpdateScoreBar();

        //Aggiorna tempo da tagliare
        UpdateTimeBar();

    }

    /// <summary>
    /// Shows the time-penalty feedback for 1.5 seconds and then hides it.
    /// </summary>
    IEnumerator MeduseFeedBack()
    {
        feedBackTime.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        feedBackTime.SetActive(false);
    }

    /// <summary>
    /// Waits one second, then shows countdown texts 0 to 3 for one second each, so play starts five
    /// seconds after Start. Element 4 is reserved for the ten-second warning.
    /// </summary>
    IEnumerator BeginGame()
    {
        yield return new WaitForSeconds(1);
        textCountdown[0].SetActive(true);
        yield return new WaitForSeconds(1);
        textCountdown[0].SetActive(false);
        textCountdown[1].SetActive(true);
        yield return new WaitForSeconds(1);
        textCountdown[1].SetActive(false);
        textCountdown[2].SetActive(true);
        yield return new WaitForSeconds(1);
        textCountdown[2].SetActive(false);
        textCountdown[3].SetActive(true);
        yield return new WaitForSeconds(1);
        textCountdown[3].SetActive(false);
        gameGUI.SetActive(true);
        downTrigger.SetActive(true);
        spawnPoint.GetComponent<GoodObjectSpawnLogic>().enabled = true;
        spawnPoint.GetComponent<BadObjectSpawnLogic>().enabled = true;
        // The difficulty value is passed unchanged to every spawner that receives it.
        spawnPoint.GetComponent<BadObjectSpawnLogic>().SetTimeRange(difficultyGame);
        player.SetActive(true);

        //Switch basato su tipo di gioco per inizializzazione parti statiche del gioco (meduse e squali)
        if (typeGame == 1)
        {
			sharks.SetActive(true);
            sharkSpawn.SetActive(true);
            sharkSpawn.GetComponent<SharkAttackLogic>().SetTimeRange(difficultyGame);
		}
		else if (typeGame == 2)
		{
            sharks.SetActive(true);
            jellyFishSpawn.SetActive(true);
			sharkSpawn.SetActive(true);
            sharkSpawn.GetComponent<SharkAttackLogic>().SetTimeRange(difficultyGame);
            jellyFishSpawn.GetComponent<JellyFishSpawnLogic>().SetTimeRange(difficultyGame);
        }

        // This is set last, so CheckSituation never runs before the player and spawners are
        // active.
        canStart = true;
    }

    /// <summary>
    /// Score bands: below 33 shows the lose screen and saves nothing. 33 up to 66 gives 1 star, 66
    /// up to 99 gives 2, and 99 or more gives 3. For example, a score of 70 fails the first two
    /// tests, passes the third, and saves 2 stars.
    /// </summary>
    private void EndGame()
    {
        overGame = true;
        //Ferma tutti gli oggetti instanziati, mostra vittoria in base al Punteggio
        sharks.SetActive(false);
		downTrigger.SetActive(false);
        gameGUI.SetActive(false);
        spawnPoint.SetActive(false);
        jellyFishSpawn.SetActive(false);
		sharkSpawn.SetActive(false);
        player.SetActive(false);
        if (currentScore < score1Star)
        {
            looseGUI.SetActive(true);
        }
        else if (currentScore < score2Star)
        {
            globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(1);
            winGUI.SetActive(true);
            winGUI.GetComponent<WinGUILogic>().SetGUI(1);
        }
        else if (currentScore < score3Star)
        {
            globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(2);
            winGUI.SetActive(true);
            winGUI.GetComponent<WinGUILogic>().SetGUI(2);
        }
        else if (currentScore >= score3Star)
        {
            globalObject.GetComponent<GlobalObjectScript>().SaveLevelScore(3);
            winGUI.SetActive(true);
            winGUI.GetComponent<WinGUILogic>().SetGUI(3);
        }
    }

    private void UpdateScoreBar()
    {
        barScale.GetComponent<ScoreLogic>().SetScore(currentScore);
    }

    private void UpdateTimeBar()
    {
 		// With Time.timeScale at zero, deltaTime is zero, so a paused game also freezes the timer.
 		actualTime -= Time.deltaTime;

 		// Once below 20 seconds, the red sprite and feedBackTime are reapplied every frame rather
 		// than once.
 		if (actualTime < 20)
        {
            timeGUI.GetComponent<Image>().sprite = redTimer;
            feedBackTime.SetActive(true);
        }

        // tenSecondLeft latches, so the warning text and its hide coroutine start only once.
        if(actualTime <= 10 && !tenSecondLeft)
        {
            tenSecondLeft = true;
            textCountdown[4].SetActive(true);
            StartCoroutine("CountdownText");
        }

        //Se tempo <= 0 fine del gioco
        if (actualTime < 0)
        {
            endGame = true;
        }

		// The fill is the fraction of time remaining. For example, 45 of 90 seconds gives 0.5.
		timeGUI.GetComponent<Image>().fillAmount = actualTime / timeMax;
    }

    /// <summary>
    /// Hides the ten-second warning two seconds after it appears.
    /// </summary>
    IEnumerator CountdownText()
    {
        yield return new WaitForSeconds(2);
        textCountdown[4].SetActive(false);
    }
}
