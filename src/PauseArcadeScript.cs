using UnityEngine;

public class PauseArcadeScript : MonoBehaviour {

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

			Time.timeScale = 0;

			pauseGUI.SetActive(true);
		}
		else{

			inPause = false;
			Time.timeScale = 1;
			pauseGUI.SetActive(false);
			
		}

	}

}
