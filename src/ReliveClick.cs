using UnityEngine;
using System.Collections;

public class ReliveClick : MonoBehaviour {

	private GameObject tugBar;

	// Use this for initialization
	void Start () {
		tugBar = GameObject.Find("TugBar"); 
		StartCoroutine("CountDown");
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		tugBar.GetComponent<BarScript>().pressedDone();
		Destroy(gameObject);
	}

	IEnumerator CountDown(){
		yield return new WaitForSeconds(2);
		tugBar.GetComponent<BarScript>().notPressed();
		Destroy(gameObject);
	}
}
