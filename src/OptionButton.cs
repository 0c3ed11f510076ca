using UnityEngine;

public class OptionButton : MonoBehaviour {

	private bool amISelected;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		
		amISelected = true;


	}

	
	public bool GetAmISelected(){

		if(amISelected == true){
			amISelected = false;
			return true;
		}
		return false;
	}
}
