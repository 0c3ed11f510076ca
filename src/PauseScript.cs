/*
 * Toggles game pause. Pausing stops time, swaps the button sprite, shows the pause GUI and
 * disables this object's Button component. Resuming reverses each step.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public Sprite spriteDown;
	public Sprite spriteUp;
	public GameObject pauseGUI;

	private bool inPause;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Pressed(){

		if(inPause==false){

			inPause= true;
			gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDown;
			// While paused this Button component is disabled, so resuming depends on some other
			// caller of Pressed.
			GetComponent<UnityEngine.UI.Button>().enabled = false;
			// A time scale of 0 halts time-based updates and WaitForSeconds coroutines until it is
			// set back to 1.
			Time.timeScale = 0;

			pauseGUI.SetActive(true);
		}
		else{

			inPause = false;
			Time.timeScale = 1;
			gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteUp;
			GetComponent<UnityEngine.UI.Button>().enabled = true;
			pauseGUI.SetActive(false);

		}

	}

}
