/*
 * Runs one timed round. StartGame starts a countdown that shows four text objects for a second
 * each, waits one more second, then enables the spawner and game GUI, plays the sky animation and
 * starts a 30-second timer. Each frame Update polls the spawner for a good catch, which scores and
 * decorates the tree. When the timer sets endGame, Update starts the ending, which hides play,
 * waits two seconds, stops scoring and shows the win GUI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TugSceneLogic : MonoBehaviour
{
    public GameObject backgroundSky;
    public AudioClip goodObject;
    public GameObject tree;
    public Sprite[] tressSprites;

    public GameObject[] presents;

    public GameObject[] countDownText;


    public GameObject initialText;
    public GameObject playButton;
    public GameObject winGUI;
    public GameObject gameGUI;
    public GameObject spawnLogic;

    public int maxScore;
    GameObject globalObject;
    string sceneToLoad;
    bool endGame;
    bool presentDeactivated;

    public int actualScore;

    // Use this for initialization
    private void Start()
    {
        //getting the global object
        globalObject = GameObject.Find("GlobalObject");
    }

    // Update is called once per frame
    private void Update()
    {
        // Scoring is open only until presentDeactivated turns true as the win screen shows;
        // endGame is true for at most one frame before Update clears it.
        if (!presentDeactivated && spawnLogic.GetComponent<SpawnLogic>().GetGoodObject() && !endGame)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(goodObject);
            actualScore++;
            // Thresholds use integer division: with maxScore 10 they are 3 and 5, so score 4 shows
            // the first stage, 6 the second and 10 the third. The checks are independent, so each
            // passed one runs in order and the last sprite set wins.
            if (actualScore > maxScore / 3)
            {
                tree.GetComponent<SpriteRenderer>().sprite = tressSprites[0];
                presents[0].SetActive(true);
            }

            if (actualScore > maxScore / 2)
            {
                tree.GetComponent<SpriteRenderer>().sprite = tressSprites[1];
                presents[1].SetActive(true);
            }

            if (actualScore >= maxScore)
            {
                tree.GetComponent<SpriteRenderer>().sprite = tressSprites[2];
                presents[2].SetActive(true);
            }
        }

        if (endGame)
        {
            // Cleared before starting so the ending coroutine starts only once.
            endGame = false;
            StartCoroutine("EndGameProcedure");
        }
    }

    public void StartGame()
    {
        StartCoroutine("WaitForStart");
    }

    public IEnumerator WaitForStart()
    {
        playButton.SetActive(false);
        initialText.SetActive(false);

        countDownText[0].SetActive(true);
        yield return new WaitForSeconds(1.0f);

        countDownText[0].SetActive(false);
        countDownText[1].SetActive(true);
        yield return new WaitForSeconds(1.0f);

        countDownText[1].SetActive(false);
        countDownText[2].SetActive(true);
        yield return new WaitForSeconds(1.0f);

        countDownText[2].SetActive(false);
        countDownText[3].SetActive(true);
        yield return new WaitForSeconds(1.0f);

        countDownText[3].SetActive(false);


        yield return new WaitForSeconds(1.0f);

        spawnLogic.SetActive(true);
        gameGUI.SetActive(true);
        
        backgroundSky.GetComponent<Animation>().Play();

        StartCoroutine("WaitForEnd");
    }

    IEnumerator EndGameProcedure()
    {
        spawnLogic.SetActive(false);
        gameGUI.SetActive(false);



        yield return new WaitForSeconds(2.0f);
        
        presentDeactivated = true;
        winGUI.SetActive(true);

        yield return new WaitForSeconds(2.0f);
    }

    IEnumerator WaitForEnd()
    {
        yield return new WaitForSeconds(30.0f);
        endGame = true;
    }
}
