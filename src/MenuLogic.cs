/*
 * Runs the main menu. Escape quits the application, and the play, arcade and gallery buttons ask
 * GlobalObject to load their scenes. The settings button swaps the main group for the settings
 * group, and Back swaps them again. Button presses are read by polling MenuButton each frame, and
 * each poll consumes that button's press.
 */
using UnityEngine;

public class MenuLogic : MonoBehaviour {
	
	public GameObject arcadeButton;
	public GameObject playButton;
	public GameObject galleryButton;
	public GameObject settingButton;
	
	public GameObject mainMenuGroup;
	public GameObject settingGroup;
	

	
	private GameObject globalObject;
	
	private GameObject actualGroup;
	private GameObject lastGroup;
	
	private string name;



	// Use this for initialization
	void Start () {
	
		globalObject = GameObject.Find("GlobalObject");
		
		
	}
	// Update is called once per frame
	void Update () {
		
		// On Android the back key arrives as Escape, so the back key also quits.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		
		// Only the group objects are toggled here; the settings screen's own logic runs in
		// SettingMenuGroup.
		if(settingButton.GetComponent<MenuButton>().GetAmISelected() == true){
			
			mainMenuGroup.SetActive(false);
			settingGroup.SetActive(true);
			
			
		}
		
		if(playButton.GetComponent<MenuButton>().GetAmISelected() == true){
			
			globalObject.GetComponent<GlobalObjectScript>().LunchMapEp1();
			
			
		}
		if(arcadeButton.GetComponent<MenuButton>().GetAmISelected() == true){
			
			globalObject.GetComponent<GlobalObjectScript>().LunchArcadeMenuScene();
			
		}
		
		if(galleryButton.GetComponent<MenuButton>().GetAmISelected() == true){
			globalObject.GetComponent<GlobalObjectScript>().LunchGalleryScene();
			
			
		}
		
		
		
	}
	/// <summary>
	/// Reverses the settings swap.
	/// </summary>
	public void Back(){
		settingGroup.SetActive(false);
		mainMenuGroup.SetActive(true);
	}
	
	/// <summary>
	/// lastGroup and actualGroup are not assigned anywhere shown, so this needs both set before it
	/// is called.
	/// </summary>
	void Swap(){
		lastGroup.SetActive(false);
		actualGroup.SetActive(true);
		
	}
	
	
}
