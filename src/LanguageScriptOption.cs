/*
 * Sets this object's sprite from the stored language setting: 1 selects spriteItaliano and 0
 * selects spriteInglese. The sprite goes on a SpriteRenderer when present, otherwise on a UI
 * Image.
 */
using UnityEngine;

public class LanguageScriptOption : MonoBehaviour {

    public Sprite spriteItaliano;

    public Sprite spriteInglese;

    GameObject globalObject;

	// Use this for initialization
    void Start()
    {

        SetSprite();
        
	}

    public void SetSprite()
    {
        // GlobalObject is looked up again on each call to SetSprite.
        globalObject = GameObject.Find("GlobalObject");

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

        // Any other value, such as the first-run 2, leaves the current sprite.
        if (globalObject.GetComponent<GlobalObjectScript>().GetLanguageSetting() == 0)
        {
            if (this.gameObject.GetComponent<SpriteRenderer>() != null)
            {
                this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteInglese;
            }
            else
            {
                this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteInglese;
            }
        }

    }
	
}
