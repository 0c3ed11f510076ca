using UnityEngine;

public class BackToMainScript : MonoBehaviour {

	public GameObject globalObject;

	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
	}
}
