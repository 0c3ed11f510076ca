/*
 * Runs the arcade menu screen. Arcade buttons pass a number string to SetArcade, which hands it to
 * GlobalObjectScript to pick the mode and load the scene. Leaderboard buttons open the platform UI
 * only when signed in, and the how-to buttons swap GUIMenu and GUIHowTo. It relies on the
 * persistent object named GlobalObject.
 */
using UnityEngine;

public class ArcadeMenuLogic : MonoBehaviour {

    public GameObject GUIMenu;
    public GameObject GUIHowTo;

    GameObject globalObject;
	// Use this for initialization
	void Start () {
        globalObject = GameObject.Find("GlobalObject");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetArcade(string button)
    {
        // int.Parse throws on text that is not an integer. Values 0 to 3 select the four arcade
        // modes listed in GlobalObjectScript.SetArcadeSelected.
        int s = int.Parse(button);

        GameObject.Find("GlobalObject").GetComponent<GlobalObjectScript>().SetArcadeSelected(s);

        
    }

    public void ShowLeaderboardSubmarineNormal()
    {
        // When not signed in, nothing happens.
        if (globalObject.GetComponent<GlobalObjectScript>().GetLoggedIn())
        {

            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_SUBMARINE_NORMAL_ID");

        }
        else
        {
            
            
        }
    }
    public void ShowLeaderboardSubmarineInsane()
    {
        if (globalObject.GetComponent<GlobalObjectScript>().GetLoggedIn())
        {

            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_SUBMARINE_INSANE_ID");

        }
        else
        {
            
            
        }
    }


    public void GoToHowTo()
    {
        GUIMenu.SetActive(false);
        GUIHowTo.SetActive(true);

    }

    public void CloseHowTo()
    {
        GUIHowTo.SetActive(false);
        GUIMenu.SetActive(true);
    }


    public void BackToMainMenu()
    {
        globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
    }

}
