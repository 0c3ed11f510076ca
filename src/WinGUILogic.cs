/*
 * Fills the win screen for a star count of 1 to 3. It sets the character, caption and star images,
 * using Italian captions when the language setting is 1. When GlobalObject reports a gallery
 * unlock and the current level is a multiple of 3, the character is swapped for a polaroid and an
 * achievement is recorded. GlobalObject is looked up inside each public method, so they do not
 * depend on Start.
 */
using UnityEngine;

public class WinGUILogic : MonoBehaviour {

	public Sprite cat1Star;
	public Sprite cat2Star;
	public Sprite cat3Star;
	public Sprite bi1Star;
	public Sprite bi2Star;
	public Sprite bi3Star;
	public Sprite galleryUnlock;
	public Sprite star;
	public Sprite write1Star;
	public Sprite write2Star;
	public Sprite write3Star;
	public Sprite write1StarIta;
	public Sprite write2StarIta;
	public Sprite write3StarIta;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject cat;
	public GameObject write;
	public GameObject bi;
	public GameObject polaroid;



	private GameObject globalObject;
	private bool isItalian;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// For counts other than 1 to 3 no sprites change, but the gallery check below still runs.
	/// </summary>
	public void SetGUI(int numStar){
		globalObject = GameObject.Find("GlobalObject");

		if(globalObject.GetComponent<GlobalObjectScript>().GetLanguageSetting() == 1){
			isItalian = true;
		}

		if(numStar==1){
			cat.GetComponent<UnityEngine.UI.Image>().sprite = cat1Star;
			bi.GetComponent<UnityEngine.UI.Image>().sprite = bi1Star;
			if(isItalian){
				write.GetComponent<UnityEngine.UI.Image>().sprite = write1StarIta;
			}
			else{
				write.GetComponent<UnityEngine.UI.Image>().sprite = write1Star;
			}
			// Only the first numStar star images get the filled sprite; the rest keep what they
			// had.
			star1.GetComponent<UnityEngine.UI.Image>().sprite = star;
			
			
		}else if(numStar==2){
			cat.GetComponent<UnityEngine.UI.Image>().sprite = cat2Star;
			bi.GetComponent<UnityEngine.UI.Image>().sprite = bi2Star;
			if(isItalian){
				write.GetComponent<UnityEngine.UI.Image>().sprite = write2StarIta;
			}
			else{
				write.GetComponent<UnityEngine.UI.Image>().sprite = write2Star;
			}
			star1.GetComponent<UnityEngine.UI.Image>().sprite = star;
			star2.GetComponent<UnityEngine.UI.Image>().sprite = star;
			
			
		}else if(numStar==3){
			cat.GetComponent<UnityEngine.UI.Image>().sprite = cat3Star;
			bi.GetComponent<UnityEngine.UI.Image>().sprite = bi3Star;
			if(isItalian){
				write.GetComponent<UnityEngine.UI.Image>().sprite = write3StarIta;
			}
			else{
				write.GetComponent<UnityEngine.UI.Image>().sprite = write3Star;
			}
			star1.GetComponent<UnityEngine.UI.Image>().sprite = star;
			star2.GetComponent<UnityEngine.UI.Image>().sprite = star;
			star3.GetComponent<UnityEngine.UI.Image>().sprite = star;
			
		}
		
		// Levels 3, 6, 9 and so on qualify. Level 6, for example, records achievement 2.
		if(globalObject.GetComponent<GlobalObjectScript>().isGalleryItemUnlock() && globalObject.GetComponent<GlobalObjectScript>().GetCurrentLevel()% 3 == 0 ){
			
			bi.SetActive(false);
			polaroid.SetActive(true);
			globalObject.GetComponent<GlobalObjectScript>().SetAchievement(globalObject.GetComponent<GlobalObjectScript>().GetCurrentLevel() /3);
		}
		



		
	}

	/// <summary>
	/// Looks GlobalObject up again so it works even if SetGUI was never called.
	/// </summary>
	public void GoToGallery(){
		globalObject = GameObject.Find("GlobalObject");

		globalObject.GetComponent<GlobalObjectScript>().LunchGalleryScene();
	}
}
