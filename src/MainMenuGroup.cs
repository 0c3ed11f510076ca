/*
 * Polls the option, gallery, credits and Christmas menu buttons every frame. It latches which of
 * the first three was released into a flag and a name for another script to read. The Christmas
 * button bypasses the latch and loads its scene at once.
 */
using UnityEngine;

public class MainMenuGroup : MonoBehaviour {

	public GameObject optionButton;
	public GameObject galleryButton;
	public GameObject creditsButton;
	public GameObject chrismasButton;

	private bool amIChoosen;
	private string nameButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each GetAmISelected call clears the button's flag, so a release is seen here only once.
		// If two buttons fire in the same frame, the later check (credits) overwrites nameButton.
		if(optionButton.GetComponent<MenuButton>().GetAmISelected() == true){
			amIChoosen = true;
			nameButton = "option";
			
		}
		if(galleryButton.GetComponent<MenuButton>().GetAmISelected() == true){
			amIChoosen = true;
			nameButton = "gallery";
			
		}
		if(creditsButton.GetComponent<MenuButton>().GetAmISelected() == true){
			amIChoosen = true;
			nameButton = "credits";
			
		}
		if(chrismasButton.GetComponent<MenuButton>().GetAmISelected() == true){
			
			GameObject.Find("GlobalObject").GetComponent<GlobalObjectScript>().LunchChrismasScene();
		}
		
		
		
	}
	
	/// <summary>
	/// Reports a selection once and then clears it. nameButton keeps its last value, so read it
	/// right after this returns true.
	/// </summary>
	public bool GetAmIChoosen(){
		
		if(amIChoosen == true){
			amIChoosen = false;
			return true;
			
		}
		return false;
	}
	
	public string GetNameButton(){
		
		return nameButton;
	}
	
}
