/*
 * Drives the episode map screen. On Start it either shows the introductory polaroid (first visit)
 * or calls RefreshMap. RefreshMap unlocks level buttons, video buttons and the boss button from
 * saved progress and places the scroll camera. ScrollSystem forwards taps on level colliders to
 * SetSelection and taps on video colliders to SetVideoSelected. ButtonLogic reads star counts
 * through GetScore.
 */
using UnityEngine;

public class MapEp1Script : MonoBehaviour {

	private GlobalObjectScript globalObjectScript;

	public GameObject backMenuCanvas;
	public GameObject camera;
	public GameObject scrollSystem;
	public GameObject firstPolaroid;
	public GameObject[] levelsButton;
	public GameObject bossLevelButton;
	public GameObject ballonVideo1;
	public GameObject ballonVideo2;
	public GameObject ballonVideo3;
	public GameObject video2Button;
	public GameObject video3Button;

	private int levelsAvailable;
	private int levelSelected;
	private int i, j;

	private int middleMap = 2;
	private int endMap = 4;

	// Use this for initialization
	void Start () {

		// Must run before RefreshMap, which PolaroidMapScript may also call later once the
		// polaroid is closed.
		globalObjectScript =GameObject.Find("GlobalObject").GetComponent<GlobalObjectScript>();

		// On the first visit the scroll system stays off until PolaroidMapScript closes the
		// polaroid and calls RefreshMap.
		if(globalObjectScript.GetFirstVideo() == 0){
			firstPolaroid.SetActive(true);
			scrollSystem.SetActive(false);
		}
		else{
			RefreshMap();
		}
	}
	

	/// <summary>
	/// Turns saved progress into visible buttons. levelsAvailable is the highest button index to
	/// enable, and progress 5 enables buttons 0 to 5.
	/// </summary>
	public void RefreshMap(){
		backMenuCanvas.SetActive(true);
		scrollSystem.SetActive(true);

		levelsAvailable = globalObjectScript.GetPlayerProgress();

		// With no progress and the first video unseen, the value becomes -1, so the loop below
		// enables no level buttons until the video balloon is used.
		if(levelsAvailable == 0){
			if(!globalObjectScript.GetVideo1()){
				ballonVideo1.SetActive(true);
				levelsAvailable = -1;

			}
		}
		else if(levelsAvailable == 9){
			video2Button.SetActive(true);
			if(!globalObjectScript.GetVideo2()){
				ballonVideo2.SetActive(true);
				levelsAvailable = 8;
			}

		}
		else if(levelsAvailable == 18){
			if(!globalObjectScript.GetVideo3()){
				ballonVideo3.SetActive(true);
				
			}
			video3Button.SetActive(true);

		}
		if(globalObjectScript.GetVideo2()){
			video2Button.SetActive(true);
		}
		if(globalObjectScript.GetVideo3()){
			video3Button.SetActive(true);
		}


		// The second condition keeps progress values past the array's end from indexing out of
		// range.
		for(i=0;(i<=levelsAvailable) && (i<levelsButton.Length);i++){
			levelsButton[i].SetActive(true);
		}


		if(globalObjectScript.GetCanBoss1()){
			bossLevelButton.SetActive(true);
		}

		// Progress of 9 or more starts the camera at scroll step 2, and 15 or more moves it on to
		// step 4, because the second call overrides the first.
		if(levelsAvailable >=9 ){
			scrollSystem.GetComponent<ScrollSystem>().SetCountTouch(middleMap);
		}
		if(levelsAvailable >= 15 ){
			scrollSystem.GetComponent<ScrollSystem> ().SetCountTouch (endMap);
		}
	}
	
	/// <summary>
	/// Receives the tapped collider's name. It is stored as the current level before anything else,
	/// even for the boss.
	/// </summary>
	public void SetSelection(string name){
		
		globalObjectScript.SetCurrentLevel(name);

		if(name.Equals("BossLevelButton")){
			globalObjectScript.LunchBossEp1Scene();
			return;
		}
		
		// Any name other than the boss name must parse as an integer; otherwise int.Parse throws
		// and no scene loads.
		levelSelected = int.Parse (name) -1;
		
		// Levels 1 to 9 are submarine stages, grouped three per game type with difficulty cycling
		// 0 to 2. For example, "5" gives index 4, type 1 and difficulty 1. Levels 10 to 18 repeat
		// this for the ball scene: "14" gives index 13, then 4, so type 1 and difficulty 1.
		if(levelSelected <9){
			
			globalObjectScript.SetTypeGame(levelSelected / 3);
			globalObjectScript.SetDifficulty(levelSelected % 3);
			globalObjectScript.LunchSubMarineScene();
			
		}
		else{
			globalObjectScript.SetTypeGame((levelSelected - 9) / 3);
			globalObjectScript.SetDifficulty((levelSelected - 9) % 3);
			globalObjectScript.LunchBallScene();
			
		}
		
		
		
		
	}
	
	/// <summary>
	/// Names other than Video1, Video2 and Video3 are ignored.
	/// </summary>
	public void SetVideoSelected(string name){
		
		if(name.Equals("Video1")){
			
			globalObjectScript.LunchVideo1_1();
		}
		else if(name.Equals("Video2")){
			
			
			globalObjectScript.LunchVideo1_2();
		}
		else if(name.Equals("Video3")){
			globalObjectScript.LunchVideo1_3();
			
		}

	}
	
	/// <summary>
	/// Maps a button name to its stored star count; unknown names yield 0, which ButtonLogic treats
	/// as no stars.
	/// </summary>
	public int GetScore(string button){
		

		switch(button){
			
		case "1": return globalObjectScript.GetStar1();		
		case "2": return globalObjectScript.GetStar2();
		case "3": return globalObjectScript.GetStar3();
		case "4": return globalObjectScript.GetStar4();
		case "5": return globalObjectScript.GetStar5();
		case "6": return globalObjectScript.GetStar6();
		case "7": return globalObjectScript.GetStar7();
		case "8": return globalObjectScript.GetStar8();
		case "9": return globalObjectScript.GetStar9();
		case "10": return globalObjectScript.GetStar10();
		case "11": return globalObjectScript.GetStar11();
		case "12": return globalObjectScript.GetStar12();
		case "13": return globalObjectScript.GetStar13();
		case "14": return globalObjectScript.GetStar14();
		case "15": return globalObjectScript.GetStar15();
		case "16": return globalObjectScript.GetStar16();
		case "17": return globalObjectScript.GetStar17();
		case "18": return globalObjectScript.GetStar18();
		case "BossLevelButton": return globalObjectScript.GetStarBossEp1();

		default: return 0;

		}
		
		
	}

	public void BackToMainMenu(){
		
		globalObjectScript.LunchMainMenu(); 
		
		
	}



}
