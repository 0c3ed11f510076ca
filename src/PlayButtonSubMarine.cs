/*
 * Press button. It shows downSprite while held. On release it restores the original sprite, calls
 * ButtonPlayScript on the camera's SubmarineInitialScript and hides itself.
 */
using UnityEngine;

public class PlayButtonSubMarine : MonoBehaviour
{
    public GameObject cameraScript;

    public Sprite downSprite;
    private Sprite upSprite;

    // Use this for initialization
    void Start()
    {
        upSprite = GetComponent<SpriteRenderer>().sprite;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = downSprite;
    }

    /// <summary>
    /// Unity calls OnMouseUp on release even if the pointer has left the collider, so releasing
    /// anywhere after a press starts the game.
    /// </summary>
    void OnMouseUp()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = upSprite;
        cameraScript.GetComponent<SubmarineInitialScript>().ButtonPlayScript();
        gameObject.SetActive(false);
    }
}
