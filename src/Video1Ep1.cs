/*
 * Plays a timed cutscene. After four seconds it marks the video named by its number as seen and
 * returns to the episode map.
 */
using UnityEngine;
using System.Collections;

public class Video1Ep1 : MonoBehaviour {
	public int video;
	private GameObject globalObject;
	// Use this for initialization
	void Start () {

		globalObject = GameObject.Find("GlobalObject");
		StartCoroutine("WaitSeconds");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator WaitSeconds(){
		yield return new WaitForSeconds(4f);
		// Only 1, 2 and 3 mark a video; any other value returns to the map without recording
		// anything. The seen flags decide the balloons and level caps in MapEp1Script.RefreshMap.
		if(video==1){
			globalObject.GetComponent<GlobalObjectScript>().SetVideo1();
		}
		if(video==2){
			globalObject.GetComponent<GlobalObjectScript>().SetVideo2();
		}
		if(video==3){
			globalObject.GetComponent<GlobalObjectScript>().SetVideo3();
		}
		globalObject.GetComponent<GlobalObjectScript>().LunchMapEp1();



	}
}
