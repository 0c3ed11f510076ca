/*
 * Attaching this MonoBehaviour adds no behaviour, because both Start and Update are empty.
 */
using UnityEngine;

public class rkgkd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
