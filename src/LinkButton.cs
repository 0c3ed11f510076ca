/*
 * Makes a sprite button that shows buttonDown while pressed, restores the sprite cached in Start,
 * and then opens url.
 */
using UnityEngine;

public class LinkButton : MonoBehaviour {

    public string url;


    public Sprite buttonDown;

    private Sprite spriteUp;
    // Use this for initialization
	void Start () {

        spriteUp = this.gameObject.GetComponent<SpriteRenderer>().sprite;

	}
	
	// Update is called once per frame
	void Update () {

        
	}


    void OnMouseDown()
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = buttonDown;
    }

    /// <summary>
    /// OnMouseUp fires even when the mouse is released off the collider, so the URL opens either
    /// way.
    /// </summary>
    void OnMouseUp()
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteUp;
        Application.OpenURL(url);
    }
}
