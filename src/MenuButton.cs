/*
 * Makes a sprite act as a pressable button. Pressing shows the optional down sprite, and releasing
 * restores the original sprite and latches a selection flag. Menu scripts poll the flag through
 * GetAmISelected, which clears it on read.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {

	private bool amISelected;
	public Sprite spriteDown;
	private Sprite startSprite;

	// Use this for initialization
	void Start () {
		// The original sprite is captured here, so it is restored on every release.
		startSprite = gameObject.GetComponent<SpriteRenderer> ().sprite;

	}
	
	// Update is called once per frame
	void Update () {
	

	}


	void OnMouseDown(){

		// Without a down sprite, pressing leaves the sprite unchanged.
		if(spriteDown != null){
			gameObject.GetComponent<SpriteRenderer> ().sprite =  spriteDown;
		}

		

	}

	/// <summary>
	/// The selection is latched on release rather than on press.
	/// </summary>
	void OnMouseUp(){
		amISelected = true;
		gameObject.GetComponent<SpriteRenderer> ().sprite = startSprite;

	}

	/// <summary>
	/// Returns true once per release and resets the flag. If two scripts poll the same button, only
	/// the first caller in a frame sees the press.
	/// </summary>
	public bool GetAmISelected(){

		if(amISelected == true){
			amISelected = false;
			return true;
		}
		return amISelected;
	}
	
}
