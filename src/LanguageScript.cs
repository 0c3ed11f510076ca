/*
 * Swaps this object's sprite to spriteItaliano when the stored language setting is 1. It uses a
 * SpriteRenderer if one is present and a UI Image otherwise.
 */
using UnityEngine;

public class LanguageScript : MonoBehaviour {

    public Sprite spriteItaliano;

    GameObject globalObject;

	// Use this for initialization
    void Start()
    {

        SetSprite();
        
	}

    public void SetSprite()
    {
        globalObject = GameObject.Find("GlobalObject");

        // Any other setting leaves the sprite assigned in the editor.
        if (globalObject.GetComponent<GlobalObjectScript>().GetLanguageSetting() == 1)
        {
            if (this.gameObject.GetComponent<SpriteRenderer>() != null)
            {
                this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteItaliano;
            }
            else
            {
                this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteItaliano;
            }
        }
    }
	
}
