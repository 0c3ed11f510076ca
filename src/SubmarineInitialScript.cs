/*
 * Drives the scene's opening: a boat animation brings the submarine in, then either a tutorial or
 * the game logic starts, depending on the difficulty read from GlobalObjectScript.
 * ButtonPlayScript begins the sequence. Start calls it when the current scene matches the last
 * scene; otherwise it is called from outside. WaitForLoad waits four seconds, and every tutorial
 * branch ends in LoadLogic, which disables the player and enables logic.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SubmarineInitialScript : MonoBehaviour {

    public GameObject buttonPlayUp;
    public GameObject initialText;
    public GameObject jellyfish;
    public GameObject shark;
    public GameObject[] sharks;
    public GameObject textShark;
    public GameObject textJellyFish;
    public GameObject ship;
    public GameObject shipSpawn;
    public GameObject message;
    public GameObject player;
    public GameObject spawnPoint;
    private GameObject globalObject;
    public GameObject logic;

    public float y; //amount of change to be done to camera
    private int typeGame;
    private int difficultyGame;

    // Use this for initialization
    void Start () {
        globalObject = GameObject.Find("GlobalObject");
        typeGame=globalObject.GetComponent<GlobalObjectScript>().GetTypeGame();
        difficultyGame = globalObject.GetComponent<GlobalObjectScript>().GetDifficulty();
        // Returning to the same scene skips the play button and the initial text and starts the
        // boat at once.
        if (globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals(globalObject.GetComponent<GlobalObjectScript>().GetLasScene()))
        {
            buttonPlayUp.SetActive(false);
            initialText.SetActive(false);
            ButtonPlayScript();

        }
    }

    // Update is called once per frame
    void Update () {
	
	}


    public void ButtonPlayScript()
    {
        message.SetActive(false);
        shipSpawn.SetActive(true);
        ship.GetComponent<Animation>().Play("ShipPlayAnimation");
        gameObject.GetComponent<Animation>().Play();
        StartCoroutine("WaitForLoad");
    }


    public IEnumerator WaitForLoad()
    {
        yield return new WaitForSeconds(4 );
        ship.SetActive(false);
        spawnPoint.GetComponent<SpawnPoint>().enabled = true;
        // Only difficulty 0 gets a tutorial; any other value goes straight to the game logic.
        if (difficultyGame == 0)
        {
            Tutorial();
        }
        else
        {
            logic.SetActive(true);

        }
    }

    public void LoadLogic()
    {
        player.SetActive(false);
        logic.SetActive(true);

    }

    void Tutorial()
    {
        // typeGame 0 hands over to TutorialSubmarine1, which calls LoadLogic itself. A value of 1
        // shows the shark demo and any other value shows the jellyfish demo, each ended by
        // LoadLogicWait.
        if (typeGame == 0)
        {
            player.SetActive(true);
            player.GetComponent<TutorialSubmarine1>().enabled = true;
        }
        else if (typeGame == 1)
        {
            textShark.SetActive(true);
            shark.SetActive(true);
            foreach (GameObject obj in sharks)
                obj.GetComponent<SharkScript>().AttackNow();
            StartCoroutine("LoadLogicWait");
        }
        else
        {
            textJellyFish.SetActive(true);
            jellyfish.SetActive(true);
            StartCoroutine("LoadLogicWait");
            
        }

    }

    IEnumerator LoadLogicWait()
    {
        yield return new WaitForSeconds(5);
        // All four demo objects are hidden whichever branch ran; deactivating an object that is
        // already inactive has no effect.
        shark.SetActive(false);
        textShark.SetActive(false);
        textJellyFish.SetActive(false);
        jellyfish.SetActive(false);
        LoadLogic();
    }

}
