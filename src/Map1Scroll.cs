/*
 * Handles a click on the map entry object. The first time, it plays the episode's opening comic
 * and records that this has happened. After that it opens the map directly.
 */
using UnityEngine;

public class Map1Scroll : MonoBehaviour {

	private GameObject globalObject;
	// Use this for initialization
	void Start () {
	
		globalObject = GameObject.Find("GlobalObject");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown(){

		// A value of 0 means the opening comic has not been recorded yet. SetFirstVideo is called
		// right after launching it, so the next click goes to the map.
		if(globalObject.GetComponent<GlobalObjectScript>().GetFirstVideo()==0){

			globalObject.GetComponent<GlobalObjectScript>().LunchEp1StartComics();
			globalObject.GetComponent<GlobalObjectScript>().SetFirstVideo();

		}
		else{
			globalObject.GetComponent<GlobalObjectScript>().LunchMapEp1();
		}

	}

}
