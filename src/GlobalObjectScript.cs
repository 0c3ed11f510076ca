/*
 * Holds game-wide state on one object that survives scene loads: settings, level progress,
 * per-level stars, arcade best scores and story flags, all mirrored from PlayerPrefs. Start writes
 * defaults on first run, loads every stored value into fields, signs in to Google Play Games and
 * detects a tablet-shaped screen. Scene loaders move currentScene into lastScene, build the scene
 * name (adding the "IPad" suffix when needed) and call Application.LoadLevel. Most setters write
 * through SaveInMemory, which saves and then reloads every field. Scores and achievements reach
 * the platform only after sign-in succeeds.
 */
using UnityEngine;

public class GlobalObjectScript : MonoBehaviour {
		private int audioSetting;
		private int languageSetting;
		private int playerProgress;
		private int playerAchiev;

		/// <summary>
		/// Cached copies of the keys "star1" to "star18". SaveLevelScore writes these same keys as
		/// "star" plus currentLevel.
		/// </summary>
		private int star1, star2, star3, star4, star5, star6, star7, star8, star9, star10, star11, star12, star13, star14, star15, star16, star17, star18;
		
		private int scoreSubmarineNormal = 0;
		private int scoreSubmarineInsane = 0;
		private int scoreCannonNormal = 0;
		private int scoreCannonInsane = 0;

		private int starBoss1;
		private int totalScore;
		private int canBoss1;
		private int firstVideo;
		/// <summary>
		/// A level number kept as text, parsed by NextLevel and GetCurrentLevel. The value
		/// "BossLevelButton" sends SaveLevelScore down its boss branch instead.
		/// </summary>
		private string currentLevel="";
		private string currentScene;
		private string lastScene;
		/// <summary>
		/// typeGame and difficulty are set by NextLevel and SetArcadeSelected and are never stored
		/// in PlayerPrefs. InizializedNotStorageVar resets them to 0 at startup.
		/// </summary>
		private int typeGame;
		private int difficulty;

		private string subMarineSceneString="SubMarineScene";
		private string ballSceneString="CannonScene";
		private string mapEp1String="MapEp1";
		private string mapCompleteString="MapComplete";
		private string mainMenuString="MainMenu";
		private string bossEp1String="BossEp1Scene";
		private string ep1ComicsString="Ep1StartComics";
		private string video1_1String="Video1.1";
		private string video1_2String="Video1.2";
		private string video1_3String="Video1.3";
		private string chrismasSceneString="ChrismasScene";
		private string galleryScenString="GalleryScene";
		private string safeSceneString="SafeScene";
		private string creditsSceneString="Credits";
		private string arcadeMenuSceneString="ArcadeMenu";
		/// <summary>
		/// Appended to scene names when isIpad is set, so for example "MainMenu" becomes
		/// "MainMenuIPad". The arcade loaders add it before arcadeString.
		/// </summary>
		private string ipadSceneString="IPad";
		private string arcadeString="Arcade";

		/// <summary>
		/// Scratch holder for the scene name that each loader method builds before assigning it to
		/// currentScene.
		/// </summary>
		private string tempString="";

		

		/// <summary>
		/// PlayerPrefs key names. LoadInMemory and FirstRun read and write the same keys, so
		/// renaming one orphans previously saved data.
		/// </summary>
		private static string audioSettingString="audioSetting";
		private static string languageSettingString="languageSetting";

		private static string playerProgressString="playerProgress";
		private static string playerAchievString="playerAchievString";
		private static string star1String="star1",star2String="star2",star3String="star3",star4String= "star4",star5String= "star5",star6String= "star6",star7String= "star7",star8String= "star8",star9String= "star9";
		private static string star10String= "star10", star11String= "star11",star12String= "star12",star13String= "star13",star14String= "star14",star15String= "star15",star16String= "star16",star17String= "star17",star18String= "star18";

		private static string scoreSubmarineNormalString= "scoreSubmarineNormal";
		private static string scoreSubmarineInsaneString= "scoreSubmarineInsane";
		private static string scoreCannonNormalString= "scoreCannonNormal";
		private static string scoreCannonInsaneString= "scoreCannonInsane";

		private static string starBossEp1String="starBoss1";
		private static string totalScoreString="totalScore";
		private static string canBoss1String="canBoss1";
		private static string firstVideoString="firstVideo";
		private static string tutorialBoss1String="tutorialBossEp1";

		private static string video1String="video1";

		private static string video2String="video2";

		private static string video3String="video3";

		private static string lastPolaroidString="lastPolaroid";

		private int levelSelected;

		/// <summary>
		/// Index from 0 to 3 that chooses which best score GetScoreArcade and SetScoreArcade use;
		/// it is set only by SetArcadeSelected.
		/// </summary>
		private int arcadeSelected;

		private int lastPolaroid;

        /// <summary>
        /// Stays false until the Authenticate callback in Start reports success. While false, every
        /// score and achievement report is skipped.
        /// </summary>
        private bool loggedIn;

        private bool isIpad;

        private bool insaneMode;







		
		// Use this for initialization
		void Start () {
				// Keeps this object across Application.LoadLevel calls, so scripts in any scene
				// can reach it through GameObject.Find("GlobalObject").
				DontDestroyOnLoad(this);
                Application.targetFrameRate = 60;
				// The audio key serves as the first-run marker. FirstRun must write all defaults
				// before LoadInMemory reads them into fields.
				if(!PlayerPrefs.HasKey(audioSettingString)){
						FirstRun();
				}
				LoadInMemory();
		
				InizializedNotStorageVar ();
                GooglePlayGames.PlayGamesPlatform.Activate();
                // The callback may arrive after Start returns. ManageAchiev runs only on success,
                // to report achievements earned while offline.
                Social.localUser.Authenticate((bool success) => {
                    if (success)
                    {
                        loggedIn = true;
                        ManageAchiev();
                    }
                });
                
                // Aspect ratios of 1.53 or less count as tablet-shaped. For example, 2048x1536
                // gives 1.33 and sets isIpad, while 1920x1080 gives 1.78 and leaves it false.
                if((float)Screen.width / (float)Screen.height <= 1.53f ){
                        
                        isIpad=true;
                }
                
                // This overwrites the "SplashScreen" value set by InizializedNotStorageVar, so the
                // first loader call records an empty lastScene.
                currentScene = "";

                

                // Applies the stored mute setting at startup, because AudioListener.volume is not
                // itself persisted.
                if(GetAudioSetting()==0)
                {
                    AudioListener.volume = 0;
                }
                
		}
        
        
		
		// Update is called once per frame
		void Update () {

            
				
		}
        

        /// <summary>
        /// Reports every achievement from the stored count up to the one matching current progress.
        /// It runs only once video1 has been flagged.
        /// </summary>
        private void ManageAchiev()
        {
            if(PlayerPrefs.GetInt(video1String,0)==1)
            {
                // Each three levels of progress unlock one achievement step. For example,
                // playerProgress 9 with starBoss1 0 gives 3; if playerAchiev is 1, the loop
                // reports 1, 2 and 3.
                int levelEpUnlock = playerProgress / 3;
                

                if (starBoss1 > 0)
                    levelEpUnlock++;

                if (playerAchiev < levelEpUnlock)
                {
                    // The bound is inclusive. playerAchiev itself is advanced only inside the
                    // SetAchievement callbacks, not by this loop.
                    for (int i = playerAchiev; i <= levelEpUnlock; i++)
                    {
                        SetAchievement(i);
                    }
                }
            }
        }

        public bool GetLoggedIn()
        {
            return loggedIn;
        }

        /// <summary>
        /// Every Lunch method follows the same order: save the old scene in lastScene, build the
        /// name with the "IPad" suffix if needed, record it in currentScene, then load it.
        /// </summary>
        public void LunchCredits(){
                lastScene=currentScene;

                if(isIpad)
                {
                    tempString= creditsSceneString+ipadSceneString;
                }
                else
                {
                    tempString=creditsSceneString;
                }

                currentScene=tempString;

                Application.LoadLevel(tempString);


        }

        public void LunchArcadeMenuScene(){
                lastScene=currentScene;
                currentScene=arcadeMenuSceneString;

                Application.LoadLevel(arcadeMenuSceneString);


        }


        /// <summary>
        /// Unlike the other loaders, this one leaves currentScene and lastScene unchanged.
        /// </summary>
        public void LunchSafeScene(){
                
                Application.LoadLevel(safeSceneString);


        }

        public void LunchEp1StartComics(){

                lastScene=currentScene;

                if(isIpad)
                {
                    tempString= ep1ComicsString+ipadSceneString;
                }
                else
                {
                    tempString=ep1ComicsString;
                }
                

                currentScene=tempString;

                Application.LoadLevel(tempString);


        }

	public void LunchMainMenu(){

					lastScene=currentScene;

                    if (isIpad)
                    {
                        tempString = mainMenuString + ipadSceneString;
                    }
                    else
                    {
                        tempString = mainMenuString;
                    }

					currentScene=tempString;

					Application.LoadLevel(tempString);


	}

        public void LunchMapEp1(){

                lastScene=currentScene;

                if(isIpad)
                {
                    tempString= mapEp1String+ipadSceneString;
                }
                else
                {
                    tempString=mapEp1String;
                }

                currentScene=tempString;

                Application.LoadLevel(tempString);
        }

        public void LunchGalleryScene(){

            lastScene = currentScene;
            // Records the unsuffixed map name rather than the gallery, so a later
            // LunchCurrentScene loads mapEp1String.
            currentScene = mapEp1String;

            Application.LoadLevel(galleryScenString);
        }

        public void LunchMapComplete(){

                lastScene=currentScene;
                
                if(isIpad)
                {

                    tempString= mapCompleteString+ipadSceneString;
                }
                else
                {
                    tempString=mapCompleteString;
                }

                currentScene=tempString;

                Application.LoadLevel(tempString);
        }


        public void LunchSubMarineScene(){

                lastScene=currentScene;
                
                if(isIpad)
                {
                    tempString= subMarineSceneString+ipadSceneString;
                }
                else
                {
                    tempString=subMarineSceneString;
                }

                currentScene=tempString;

                Application.LoadLevel(tempString);


        }

        public void LunchBallScene(){

                lastScene=currentScene;

                if(isIpad)
                {
                    tempString= ballSceneString+ipadSceneString;
                }
                else
                {
                    tempString=ballSceneString;
                }

                currentScene=tempString;

                Application.LoadLevel(tempString);
        }

        public void LunchBossEp1Scene(){

                lastScene=currentScene;
                
                if(isIpad)
                {
                    tempString= bossEp1String+ipadSceneString;
                }
                else
                {
                    tempString=bossEp1String;
                }


                currentScene=tempString;

                Application.LoadLevel(tempString);
        }

        /// <summary>
        /// The name is built as base, then the optional suffix, then "Arcade". For example, a
        /// tablet gives "SubMarineSceneIPadArcade" and other screens give "SubMarineSceneArcade".
        /// </summary>
        public void LunchSubmarineArcadeScene()
        {

            lastScene = currentScene;

            tempString = subMarineSceneString;

            if (isIpad)
            {
                tempString = tempString + ipadSceneString;
            }
            
            tempString = tempString + arcadeString;


            currentScene = tempString;

            Application.LoadLevel(tempString);
        }
        public void LunchCannonArcadeScene()
        {

            lastScene = currentScene;

            tempString = ballSceneString;

            if (isIpad)
            {
                tempString = tempString + ipadSceneString;
            }
            
            tempString = tempString + arcadeString;


            currentScene = tempString;

            Application.LoadLevel(tempString);
        }
    

        /// <summary>
        /// Mode 0 is submarine normal, 1 is submarine insane, 2 is cannon normal and 3 is cannon
        /// insane. Any other value loads the cannon arcade scene with insane off, and
        /// GetScoreArcade then returns 0.
        /// </summary>
        public void SetArcadeSelected(int sent)
        {
            arcadeSelected = sent;
            // Arcade runs always use difficulty 1, whatever difficulty the story levels last set.
            difficulty = 1;

            if(arcadeSelected==1 || arcadeSelected==3)
                SetInsaneMode(true);
            else
                SetInsaneMode(false);

            if (arcadeSelected == 0 || arcadeSelected == 1)
                LunchSubmarineArcadeScene();
            else
                LunchCannonArcadeScene();
        }

        public void SetInsaneMode(bool sent)
        {
            insaneMode = sent;
        }

        public bool GetInsaneMode()
        {
            return insaneMode;
        }

        /// <summary>
        /// Returns the cached best for the selected mode, which LoadInMemory filled from
        /// PlayerPrefs.
        /// </summary>
        public int GetScoreArcade()
        {
            switch (arcadeSelected)
            {
                case 0:
                    return scoreSubmarineNormal;
                case 1:
                    return scoreSubmarineInsane;
                case 2:
                    return scoreCannonNormal;
                case 3:
                    return scoreCannonInsane;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Keeps only a new best. A score equal to or below the stored one changes nothing.
        /// </summary>
        public void SetScoreArcade(int score)
        {
            
            switch (arcadeSelected)
            {
                case 0:

                    // For example, a stored 120 and a new score of 150 updates both the field and
                    // PlayerPrefs and reports 150 when signed in. A new score of 100 is ignored.
                    if (scoreSubmarineNormal < score)
                    {
                        scoreSubmarineNormal = score;
                        PlayerPrefs.SetInt(scoreSubmarineNormalString, score);
                        if (loggedIn)
                        {
                            Social.ReportScore(score, "LEADERBOARD_SUBMARINE_NORMAL_ID", (bool success) => {
                            });
                        }
                        
                    }
                    break;
                case 1:
                    if (scoreSubmarineInsane < score)
                    {
                        scoreSubmarineInsane = score;
                        PlayerPrefs.SetInt(scoreSubmarineInsaneString, score);
                        if (loggedIn)
                        {
                            Social.ReportScore(score, "LEADERBOARD_SUBMARINE_INSANE_ID", (bool success) => {
                            });
                        }
                        
                    }
                    break;
                case 2:
                    if (scoreCannonNormal < score)
                    {
                        scoreCannonNormal = score;
                        PlayerPrefs.SetInt(scoreCannonNormalString, score);
                        // The cannon modes store their best locally, but this branch reports
                        // nothing to the platform.
                        if (loggedIn)
                        {
                            
                        }
                        
                    }
                    break;
                case 3:
                    if (scoreCannonInsane < score)
                    {
                        scoreCannonInsane = score;
                        PlayerPrefs.SetInt(scoreCannonInsaneString, score);
                        if (loggedIn)
                        {
                            
                        }
                        
                    }
                    break;
                default:
                    break;
            }
        }



        public int GetAudioSetting(){
				return audioSetting;		
		}
		
		/// <summary>
		/// Mutes at 0 and sets full volume for any other value, then saves through SaveInMemory.
		/// </summary>
		public void SetAudioSetting(int audioSetting){

                if(audioSetting==0)
                {
                    AudioListener.volume = 0;
                }else{
                    AudioListener.volume = 1;
                }
				this.audioSetting=audioSetting;
				SaveInMemory(audioSettingString,audioSetting);
		}
		public int GetLanguageSetting(){
				return languageSetting;		
		}

		public void SetLanguageSetting(int languageSetting){
				this.languageSetting=languageSetting;
				SaveInMemory(languageSettingString, languageSetting);
		}
		public int GetPlayerProgress(){
				return playerProgress;
		}

        public void LunchChrismasScene()
        {

            lastScene = currentScene;
            if (isIpad)
            {
                tempString = chrismasSceneString + ipadSceneString;
            }
            else
            {
                tempString = chrismasSceneString;
            }
            currentScene = tempString;

            Application.LoadLevel(tempString);
        }

        /// <summary>
        /// Reloads the recorded scene; lastScene becomes the same name as currentScene.
        /// </summary>
        public void LunchCurrentScene()
        {

            lastScene = currentScene;

            Application.LoadLevel(currentScene);
        }
            
			
		public void SetPlayerProgress(int playerProgress){
				this.playerProgress=playerProgress;
				SaveInMemory(playerProgressString , playerProgress); 
				
		}
		public int GetStar1(){
				return star1;
		}	
		public void SetCurrentLevel(string currentLevel){
				this.currentLevel=currentLevel;
		}

		/// <summary>
		/// Parses currentLevel, advances it by one and launches the matching scene. Levels below 9
		/// are submarine, levels 10 to 17 are cannon, and 9 and 18 return to the map.
		/// </summary>
		public void NextLevel(){
		
				levelSelected=int.Parse(currentLevel);

                currentLevel = (levelSelected + 1).ToString();

                // For example, currentLevel "4" gives typeGame 4/3 = 1 and difficulty 4%3 = 1,
                // sets currentLevel to "5" and loads the submarine scene.
                if (levelSelected < 9)
                {
                    SetTypeGame(levelSelected / 3);
                    SetDifficulty(levelSelected % 3);
                    levelSelected++;
                    LunchSubMarineScene();
                }
                else if (levelSelected == 9)
                {
                    LunchMapEp1();
                }
                else if (levelSelected > 9 && levelSelected < 18)
                {
                    SetTypeGame((levelSelected - 9) / 3);
                    SetDifficulty((levelSelected - 9) % 3);
                    LunchBallScene();
                }
                else if (levelSelected == 18)
                {
                    LunchMapEp1();
                }

		}

        /// <summary>
        /// Flags the first video as watched and reports achievement 0. The int overload below
        /// stores a value without reporting anything.
        /// </summary>
        public void SetFirstVideo()
        {
            SaveInMemory(firstVideoString, 1);
            firstVideo = 1;

            SetAchievement(0);
        }



		public int GetStar2(){
				return star2;
		}	

		public int GetStar3(){
				return star3;
		}
		public int GetStar4(){
				return star4;
		}
		public int GetStar5(){
				return star5;
		}
		public int GetStar6(){
				return star6;
		}	
		public int GetStar7(){
				return star7;
		}	

		public int GetStar8(){
				return star8;
		}	

		public int GetStar9(){
				return star9;
		}
		public int GetStar10(){
				return star10;
		}
		public int GetStar11(){
				return star11;
		}
		public int GetStar12(){
				return star12;
		}	
		public int GetStar13(){
				return star13;
		}	

		public int GetStar14(){
				return star14;
		}
		public int GetStar15(){
				return star15;
		}
		public int GetStar16(){
				return star16;
		}
		public int GetStar17(){
				return star17;
		}
		public int GetStar18(){
				return star18;
		}	
		

		public int GetTotalScore(){
				return totalScore;
		}
		public void SetTotalScore(int totalScore){
				this.totalScore=totalScore;
				SaveInMemory(totalScoreString,totalScore);
		}
		/// <summary>
		/// Reads PlayerPrefs directly rather than the canBoss1 field. It is true only when stored
		/// progress is exactly 18 and the video3 flag is set.
		/// </summary>
		public bool GetCanBoss1(){
            if (PlayerPrefs.GetInt(playerProgressString) == 18 && GetVideo3())
            {
					return true;
				}
				else{
						return false;
				}
		}	
		

		public int GetFirstVideo(){
				return firstVideo;
		}
		public void SetFirstVideo(int firstVideo){
				this.firstVideo=firstVideo;
				SaveInMemory(firstVideoString,firstVideo);
		}
		public string GetCurrentScene(){
				return currentScene;
		}
		/// <summary>
		/// Shifts the old currentScene into lastScene without loading anything.
		/// </summary>
		public void SetCurrentScene(string currentScene){
				lastScene=this.currentScene;
				
				this.currentScene=currentScene;
		}
		
		
		public string GetLasScene(){
				return lastScene;
		}
		
		
		public int GetTypeGame(){
				return typeGame;
		}
		public void SetTypeGame(int typeGame){
				this.typeGame=typeGame;
		}
		
		public int GetDifficulty(){
				return difficulty;
		}
		public string GetSubMarineSceneString(){
				return subMarineSceneString;
		}
		public string GetBallSceneString(){
				return ballSceneString;
		}
		
		public void SetDifficulty(int difficulty){
				this.difficulty=difficulty;
		}
		
		/// <summary>
		/// After writing and flushing, it reloads every field from PlayerPrefs, so all cached
		/// values match storage after any setter.
		/// </summary>
		public void SaveInMemory(string name, int value){
				PlayerPrefs.SetInt(name, value);
				PlayerPrefs.Save();
				LoadInMemory ();
		}
		
		
		/// <summary>
		/// Stores the result for currentLevel, keeping only the highest star value and raising the
		/// stored playerProgress when this level is further along.
		/// </summary>
		public void SaveLevelScore(int value){

				
				if (currentLevel=="BossLevelButton"){
                        // Runs on the first boss clear only, while the stored boss stars are still
                        // 0. It sets lastPolaroid and reports achievement 7.
                        if (PlayerPrefs.GetInt(starBossEp1String) == 0)
                        {
                            PlayerPrefs.SetInt(lastPolaroidString, 1);
                            lastPolaroid = 1;
                            SetAchievement(7);
                        }
						if(PlayerPrefs.GetInt(starBossEp1String)<value){
								PlayerPrefs.SetInt(starBossEp1String,value);
								PlayerPrefs.Save ();
						}
						// This returns before the LoadInMemory call below, so the cached starBoss1
						// keeps its old value; GetStarBossEp1 reads PlayerPrefs directly.
						return;
				}
				else
				{
						// For example, currentLevel "5" gives the key "star5". A value of 2
						// replaces a stored 1 but not a stored 3.
						string temp="star"+currentLevel;
						
						if (PlayerPrefs.GetInt(temp)<value)
						{
								PlayerPrefs.SetInt(temp,value);
								PlayerPrefs.Save ();		
						}
						// Progress is the highest level number completed. Replaying an earlier
						// level leaves it unchanged.
						if(PlayerPrefs.GetInt(playerProgressString)<int.Parse(currentLevel)){
								PlayerPrefs.SetInt(playerProgressString, int.Parse(currentLevel));
								PlayerPrefs.Save ();
						}
				}
				LoadInMemory();
				
		}
		
		public  int GetStarBossEp1(){
				return PlayerPrefs.GetInt(starBossEp1String);
		}
		
		/// <summary>
		/// Resets the fields that PlayerPrefs does not store, at every startup.
		/// </summary>
		private void InizializedNotStorageVar(){
				
				typeGame=0;
				difficulty=0;
				lastScene="";
				currentScene="SplashScreen";
				
		}
		
		
		/// <summary>
		/// Keys missing from PlayerPrefs read as 0, which is why FirstRun's zero defaults and a
		/// missing key behave the same.
		/// </summary>
		private void LoadInMemory(){
		
				audioSetting=PlayerPrefs.GetInt(audioSettingString);
                languageSetting=PlayerPrefs.GetInt(languageSettingString);
				playerProgress=PlayerPrefs.GetInt(playerProgressString);

                star1 = PlayerPrefs.GetInt(star1String);
				star2=PlayerPrefs.GetInt(star2String);
				star3=PlayerPrefs.GetInt(star3String);
				star4=PlayerPrefs.GetInt(star4String);
				star5=PlayerPrefs.GetInt(star5String);
				star6=PlayerPrefs.GetInt(star6String);
				star7=PlayerPrefs.GetInt(star7String);
				star8=PlayerPrefs.GetInt(star8String);
				star9=PlayerPrefs.GetInt(star9String);
				star10=PlayerPrefs.GetInt(star10String);
				star11=PlayerPrefs.GetInt(star11String);
				star12=PlayerPrefs.GetInt(star12String);
				star13=PlayerPrefs.GetInt(star13String);
				star14=PlayerPrefs.GetInt(star14String);
				star15=PlayerPrefs.GetInt(star15String);
				star16=PlayerPrefs.GetInt(star16String);
				star17=PlayerPrefs.GetInt(star17String);
				star18=PlayerPrefs.GetInt(star18String);

				starBoss1=PlayerPrefs.GetInt(starBossEp1String);

				scoreSubmarineNormal=PlayerPrefs.GetInt(scoreSubmarineNormalString,0);
				scoreSubmarineInsane=PlayerPrefs.GetInt(scoreSubmarineInsaneString,0);
                scoreCannonNormal = PlayerPrefs.GetInt(scoreCannonNormalString, 0);
                scoreCannonInsane = PlayerPrefs.GetInt(scoreCannonInsaneString, 0);

				totalScore=PlayerPrefs.GetInt(totalScoreString);

				canBoss1=PlayerPrefs.GetInt(canBoss1String);
				firstVideo=PlayerPrefs.GetInt(firstVideoString);

                lastPolaroid = PlayerPrefs.GetInt(lastPolaroidString);

                playerAchiev=PlayerPrefs.GetInt(playerAchievString,0);
		}
		
		/// <summary>
		/// Returns true until SetTutorialBoss1 stores 1.
		/// </summary>
		public bool GetTutorialEp1(){
				
				if(PlayerPrefs.GetInt(tutorialBoss1String)==0){
						return true;
				}
				else{
						return false;
				}	
				
		}
		public void SetTutorialBoss1(){
				PlayerPrefs.SetInt(tutorialBoss1String,1);
				PlayerPrefs.Save();
		}
        /// <summary>
        /// The video flags are written without PlayerPrefs.Save. Each GetVideo method treats any
        /// nonzero value as set.
        /// </summary>
        public void SetVideo1(){
            PlayerPrefs.SetInt(video1String, 1);
        }
        public bool GetVideo1()
        {
            if (PlayerPrefs.GetInt(video1String) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public void SetVideo2()
        {
            PlayerPrefs.SetInt(video2String, 1);
        }
        public bool GetVideo2()
        {
            if (PlayerPrefs.GetInt(video2String) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public void SetVideo3()
        {
            PlayerPrefs.SetInt(video3String, 1);
        }
        public bool GetVideo3()
        {
            if (PlayerPrefs.GetInt(video3String) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public void LunchVideo1_1()
        {

            lastScene = currentScene;
            if (isIpad)
            {
                tempString = video1_1String + ipadSceneString;
            }
            else
            {
                tempString = video1_1String;
            }

           

            
            currentScene = tempString;

            Application.LoadLevel(tempString);
        }
        public void LunchVideo1_2()
        {

            lastScene = currentScene;
            if (isIpad)
            {
                tempString = video1_2String + ipadSceneString;
            }
            else
            {
                tempString = video1_2String;
            }

            currentScene = tempString;

            Application.LoadLevel(tempString);
        }
        public void LunchVideo1_3()
        {

            lastScene = currentScene;
            if (isIpad)
            {
                tempString = video1_3String + ipadSceneString;
            }
            else
            {
                tempString = video1_3String;
            }

            currentScene = tempString;

            Application.LoadLevel(tempString);
        }
		/// <summary>
		/// Called only when the audio key is missing. languageSetting 2 is the first-run value that
		/// GoToMainScript checks before showing firstChoose.
		/// </summary>
		private void FirstRun(){
				PlayerPrefs.SetInt(audioSettingString,1);
				PlayerPrefs.SetInt(languageSettingString,2);
				PlayerPrefs.SetInt(playerProgressString,0);
				PlayerPrefs.SetInt(star1String,0);
				PlayerPrefs.SetInt(star2String,0);
				PlayerPrefs.SetInt(star3String,0);
				PlayerPrefs.SetInt(star4String,0);
				PlayerPrefs.SetInt(star5String,0);
				PlayerPrefs.SetInt(star6String,0);
				PlayerPrefs.SetInt(star7String,0);
				PlayerPrefs.SetInt(star8String,0);
				PlayerPrefs.SetInt(star9String,0);
				PlayerPrefs.SetInt(star10String,0);
				PlayerPrefs.SetInt(star11String,0);
				PlayerPrefs.SetInt(star12String,0);
				PlayerPrefs.SetInt(star13String,0);
				PlayerPrefs.SetInt(star14String,0);
				PlayerPrefs.SetInt(star15String,0);
				PlayerPrefs.SetInt(star16String,0);
				PlayerPrefs.SetInt(star17String,0);
				PlayerPrefs.SetInt(star18String,0);
				PlayerPrefs.SetInt(starBossEp1String,0);
				PlayerPrefs.SetInt(totalScoreString,0);
				PlayerPrefs.SetInt(canBoss1String,0);
				PlayerPrefs.SetInt(firstVideoString,0);
				PlayerPrefs.SetInt(tutorialBoss1String,0);
                PlayerPrefs.SetInt(video1String, 0);
                PlayerPrefs.SetInt(video2String, 0);
                PlayerPrefs.SetInt(video3String, 0);
                PlayerPrefs.SetInt(lastPolaroidString, 0);
				
				
			PlayerPrefs.Save();
			
		
		}

		/// <summary>
		/// True only when the stored progress equals GetCurrentLevel, which is 19 while the boss
		/// scene is current.
		/// </summary>
		public bool isGalleryItemUnlock(){
				if(PlayerPrefs.GetInt(playerProgressString) == GetCurrentLevel()){
						return true;
				}
				else{
						return false;
				}	
		}
		
		/// <summary>
		/// Any scene whose name starts with the boss name, including its "IPad" variant, counts as
		/// level 19. Otherwise int.Parse throws if currentLevel is not a number.
		/// </summary>
		public int GetCurrentLevel(){
				if(currentScene.StartsWith(bossEp1String))
						return 19;
				else
						return int.Parse(currentLevel);
				
		}

        /// <summary>
        /// For example, firstVideo 1, playerProgress 7 and lastPolaroid 1 give 0 + 2 + 1 = 3.
        /// Without the first video the count starts at -1.
        /// </summary>
        public int GetPolaroidUnlocked()
        {

            int result = -1;

            if (firstVideo == 1)
            {
                result = 0;
            }

            result+= playerProgress / 3;

            if (lastPolaroid == 1)
                result++;

            return result;
        }

        /// <summary>
        /// Does nothing unless signed in. Every callback bumps playerAchiev and writes it to
        /// PlayerPrefs whatever the success flag, without calling Save.
        /// </summary>
        public void SetAchievement(int number)
        {
            if (loggedIn)
            {
                switch (number)
                {
                    case 0:
                        Social.ReportProgress("ACHIEVEMENT_ID_0", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 1:
                        Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 2:
                        Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 3:
                        Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 4:
                        Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 5:
                        Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 6:
                        Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    case 7:
                        Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0f, (bool success) =>
                        {
                            PlayerPrefs.SetInt(playerAchievString, ++playerAchiev);
                            
                        });
                        break;
                    default:
                        break;
                }
            }
        }
        public void OnApplicationFocus()
        {
            
                // Takes the third space-separated word of the operating system string and its part
                // before the first dot, and calls DisableSystemUI.DisableNavUI only when that part
                // is "5".
                string osVersion = SystemInfo.operatingSystem;

                string[] osArray = osVersion.Split(' ');

                osArray = osArray[2].Split('.');

                if (osArray[0].Equals("5"))
                {
                    DisableSystemUI.DisableNavUI();

                }
            
        }
	
		
}
