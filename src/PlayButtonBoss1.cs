using UnityEngine;

public class PlayButtonBoss1 : MonoBehaviour {
	
	public GameObject camera;
	public Sprite downSprite;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		GetComponent<SpriteRenderer>().sprite = downSprite;
	}
	
	void OnMouseUp(){
		camera.GetComponent<InitialScriptBoss1>().PlayPressed();
	}
}
