/*
 * Shows the splash screen for two seconds, then either reveals the firstChoose panel, when the
 * stored language is still the first-run value 2, or loads the main menu through
 * GlobalObjectScript.
 */
using UnityEngine;
using System.Collections;

public class GoToMainScript : MonoBehaviour {
    GameObject globalObject;

    public GameObject firstChoose;
    public GameObject splashScreenZenvotec;
	// Use this for initialization
	void Start () {
        globalObject = GameObject.Find("GlobalObject");
		// Starting the coroutine by name means renaming GoToMain breaks this call without a
		// compile error.
		StartCoroutine("GoToMain");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator GoToMain()
    {
        yield return new WaitForSeconds(2);

        if (globalObject.GetComponent<GlobalObjectScript>().GetLanguageSetting() == 2)
        {

            splashScreenZenvotec.SetActive(false);
            firstChoose.SetActive(true);
        }
        else
        {
            globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
        }
    }
}
