using UnityEngine;

public class numberLevelScript : MonoBehaviour {
	public Sprite[] numberLevel;
	private GameObject globalObject;
	// Use this for initialization
	void Start () {
		
		globalObject = GameObject.Find("GlobalObject");

		gameObject.GetComponent<UnityEngine.UI.Image>().sprite = numberLevel[globalObject.GetComponent<GlobalObjectScript>().GetCurrentLevel()-1];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
