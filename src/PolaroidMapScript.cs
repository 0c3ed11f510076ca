/*
 * Shows the introductory polaroid on the first map visit and waits for a touch to close it.
 * Closing records the first visit and asks the map script to build the map.
 */
using UnityEngine;
using System.Collections;

public class PolaroidMapScript : MonoBehaviour {

	public GameObject mapEp1Script;
	private bool canClose;
	
	private GameObject globalObject;
	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
		// Touches in the first second are ignored until canClose turns true.
		StartCoroutine("WaitForClose");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (canClose && Input.touchCount > 0){
			
			// Reacts only to a new touch, not a finger already held down.
			if (Input.touches[0].phase == TouchPhase.Began) {
				gameObject.SetActive(false);
				// Recording first-visit completion keeps the polaroid from returning on later
				// visits. RefreshMap then turns on the scroll system and the unlocked buttons.
				globalObject.GetComponent<GlobalObjectScript>().SetFirstVideo();
				mapEp1Script.GetComponent<MapEp1Script>().RefreshMap();
			}
			
			
			
		}
		
	}
	IEnumerator WaitForClose(){
		
		yield return new WaitForSeconds(1f);
		canClose = true;
	}
	
}
