/*
 * Scene navigation for menu buttons through the GlobalObject; each action resets Time.timeScale to
 * 1 so a paused game does not stay frozen in the next scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GUILogicChristmas : MonoBehaviour {

	public GameObject endButton;
	private GameObject globalObject;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find ("GlobalObject");
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame; once the end button reports itself selected, the player goes back to
		// the main menu.
		if(endButton.GetComponent<MenuButton>().GetAmISelected()){
			BackToMainMenu();
		}
	}

	public void Restart(){
		globalObject.GetComponent<GlobalObjectScript>().LunchCurrentScene();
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

	public IEnumerator LunchSafeScene(){
		endButton.SetActive(false);
		// Hides the end button first, then waits two seconds before loading.
		yield return new WaitForSeconds(2);
		globalObject.GetComponent<GlobalObjectScript>().LunchSafeScene();
		Time.timeScale = 1;
	}
}
