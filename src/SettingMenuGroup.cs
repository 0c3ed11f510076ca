/*
 * Runs the settings screen. On Start it reads the stored language and audio settings from
 * GlobalObject and shows them as filled or empty indicator pairs. Each frame it polls the option
 * buttons, saves any new choice and updates the indicators. Language changes also refresh every
 * localized text sprite, and the credits button loads the credits scene.
 */
using UnityEngine;

public class SettingMenuGroup : MonoBehaviour {

	private GameObject globalObject;
	public GameObject creditsButton;
	public GameObject itaFull;
	public GameObject itaEmpty;
	public GameObject engFull;
	public GameObject engEmpty;
	public GameObject offFull;
	public GameObject offEmpty;
	public GameObject onFull;
	public GameObject onEmpty;
	public GameObject offButton;
	public GameObject onButton;
	public GameObject itaButton;
	public GameObject engButton;
	public GameObject[] texts;


	// Use this for initialization
	void Start () {
		globalObject = GameObject.Find("GlobalObject");


		// Stored value 0 means English and any other value means Italian. For audio, 0 means off
		// and any other value means on.
		if(globalObject.GetComponent<GlobalObjectScript>().GetLanguageSetting () ==0){			
			EngSelected();
		}
		else{
			ItaSelected();

		}
		if(globalObject.GetComponent<GlobalObjectScript>().GetAudioSetting () ==0){
			OffSelected();
			
		}
		else{
			OnSelected();

		}



	}
	
	// Update is called once per frame
	void Update () {
		// OptionButton flags are set on press and cleared by this read, so each tap is handled
		// once.
		if(offButton.GetComponent<OptionButton>().GetAmISelected() == true){
			globalObject.GetComponent<GlobalObjectScript>().SetAudioSetting(0);
			OffSelected();
		}
		if(onButton.GetComponent<OptionButton>().GetAmISelected() ==true){
			globalObject.GetComponent<GlobalObjectScript>().SetAudioSetting(1);
			OnSelected();			
		}
		if(engButton.GetComponent<OptionButton>().GetAmISelected() == true){
			globalObject.GetComponent<GlobalObjectScript>().SetLanguageSetting(0);
			EngSelected();

		}
		if(itaButton.GetComponent<OptionButton>().GetAmISelected() == true){
			globalObject.GetComponent<GlobalObjectScript>().SetLanguageSetting(1);
			ItaSelected();

		}
		// Credits uses MenuButton, which fires on release rather than press.
		if(creditsButton.GetComponent<MenuButton>().GetAmISelected() == true){
			globalObject.GetComponent<GlobalObjectScript>().LunchCredits();
		}





	}

	/// <summary>
	/// Each language or audio helper shows exactly one filled indicator of its pair and the empty
	/// one of the other.
	/// </summary>
	void EngSelected(){		
		engEmpty.SetActive(false);
		engFull.SetActive(true);
		itaFull.SetActive(false);
		itaEmpty.SetActive(true);
		// Text sprites are refreshed after the indicators change, and LanguageScriptOption picks
		// the sprite for the current setting.
		SetText();

	}
	void ItaSelected(){		
		engEmpty.SetActive(true);
		engFull.SetActive(false);
		itaFull.SetActive(true);
		itaEmpty.SetActive(false);
		SetText();
	}
	void OffSelected(){
		
		offEmpty.SetActive(false);
		offFull.SetActive(true);
		onEmpty.SetActive(true);
		onFull.SetActive(false);
	}
	void OnSelected(){
		
		offEmpty.SetActive(true);
		offFull.SetActive(false);
		onEmpty.SetActive(false);
		onFull.SetActive(true);
	}

	void SetText(){
		foreach(GameObject list in texts){
			list.GetComponent<LanguageScriptOption>().SetSprite();
		}
	}

}
