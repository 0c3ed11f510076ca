using UnityEngine;

public class PlayButtonChrismas : MonoBehaviour {

	public GameObject gameLogic;
	public Sprite spriteDown;
	
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		gameObject.GetComponent<SpriteRenderer>().sprite = spriteDown;
	}

	void OnMouseUp(){
		gameLogic.GetComponent<TugSceneLogic>().StartGame();
	}
}
