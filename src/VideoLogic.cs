/*
 * Plays a click-through dialogue. Text objects are shown one at a time, and each click, allowed
 * only two seconds after the previous step, triggers the speaking animation and advances. When the
 * final text appears, a second character object is shown. The click after that marks the matching
 * video as seen from the current scene name and returns to the map.
 */
using UnityEngine;
using System.Collections;

public class VideoLogic : MonoBehaviour {

	private GameObject globalObject;
	public GameObject coral;
	public GameObject fernando;
	public GameObject[] texts;
	private int lenght;
	private int i;
	private bool canGo;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
		// This holds the index of the last text, so the array must not be empty, because texts[0]
		// is used next.
		lenght = texts.Length -1;
		texts[0].SetActive(true);
		coral.GetComponent<Animator>().SetTrigger("Speak");

		StartCoroutine("WaitForTouch");
	
	}
	
	// Update is called once per frame
	void Update () {

		if(canGo){
			if(Input.GetMouseButtonUp(0)){
				// With four texts, the last index is 3. Clicks move i from 0 to 1 and 1 to 2 in
				// this branch, then 2 to 3 in the next branch, which also shows the extra
				// character. The click after that takes the else branch. With a single text, the
				// first click finishes.
				if(i+1<lenght){
					coral.GetComponent<Animator>().SetTrigger("Speak");

					texts[i].SetActive(false);
					i++;
					texts[i].SetActive(true);
					canGo=false;
					StartCoroutine("WaitForTouch");
					
				}
				else if(i+1 == lenght){
					coral.GetComponent<Animator>().SetTrigger("Speak");
					texts[i].SetActive(false);
					i++;
					texts[i].SetActive(true);


					fernando.SetActive(true);

		
					canGo=false;
					StartCoroutine("WaitForTouch");

				
				}
				else{
					// Cleared first so the clicks that follow cannot repeat the finish while the
					// map scene loads.
					canGo=false;
					// Both the standard and "IPad" scene variants map to the same seen flag. A
					// scene with any other name returns to the map without marking a video.
					if(globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals("Video1.1")  || globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals("Video1.1IPad")){
						globalObject.GetComponent<GlobalObjectScript>().SetVideo1();
					}
					else if(globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals("Video1.2") || globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals("Video1.2IPad")){
						globalObject.GetComponent<GlobalObjectScript>().SetVideo2();
					}
					else if(globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals("Video1.3") || globalObject.GetComponent<GlobalObjectScript>().GetCurrentScene().Equals("Video1.3IPad")){
						globalObject.GetComponent<GlobalObjectScript>().SetVideo3();
					}

					globalObject.GetComponent<GlobalObjectScript>().LunchMapEp1();



				}
			}
		}
	
	}
	IEnumerator WaitForTouch(){
		yield return new WaitForSeconds(2f);
		canGo = true;

	}
}
