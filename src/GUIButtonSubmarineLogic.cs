/*
 * Runs the buttons on the level-end and pause screens. Each one asks the persistent "GlobalObject"
 * to load a scene and then sets time back to normal speed. The global object is found once in
 * Start, so it must exist in the scene before any button is pressed. The leaderboard button opens
 * the Google Play Games leaderboard only for a signed-in player, choosing the board by the
 * insane-mode flag.
 */
using UnityEngine;
using GooglePlayGames;

public class GUIButtonSubmarineLogic : MonoBehaviour {

	private GameObject globalObject;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void Restart(){
		globalObject.GetComponent<GlobalObjectScript>().LunchCurrentScene();

		// Restores time scale after requesting the scene, so a scene left from a paused state does
		// not stay frozen.
		Time.timeScale = 1;
	}

	public void BackToMap(){
		globalObject.GetComponent<GlobalObjectScript>().LunchMapEp1();
		Time.timeScale = 1;
	}

	public void NextLevel(){
		globalObject.GetComponent<GlobalObjectScript>().NextLevel();
		Time.timeScale = 1;
	}
	public void BackToMainMenu(){
		globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
		Time.timeScale = 1;
	}

	public void BackToArcadeMenu(){
		globalObject.GetComponent<GlobalObjectScript>().LunchArcadeMenuScene();
		
		Time.timeScale = 1;
	}

	/// <summary>
	/// Does nothing when the player is not signed in, so no sign-in prompt is shown from here.
	/// </summary>
	public void ShowLeaderBoard(){
		if(globalObject.GetComponent<GlobalObjectScript>().GetLoggedIn()){
			if(globalObject.GetComponent<GlobalObjectScript>().GetInsaneMode()){
				GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_INSANE");
			}
			else{
				GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_NORMAL");
			}



		}
	}



}
