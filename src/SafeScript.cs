using UnityEngine;
using System.Collections;

public class SafeScript : MonoBehaviour {

	private GameObject globalObject;
	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
		StartCoroutine("WaitForLoad");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator WaitForLoad(){
		
		yield return new WaitForSeconds(1f);
		globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
		
		
		
	}
}
