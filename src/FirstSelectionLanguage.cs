/*
 * A language button: pressing shows its pressed sprite, and releasing stores a language and opens
 * the main menu.
 */
using UnityEngine;

public class FirstSelectionLanguage : MonoBehaviour
{
    public Sprite spriteDown;
    public GameObject globalObject;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = spriteDown;
    }

    void OnMouseUp()
    {
        // The language comes from this object's name: ita gives 1, eng gives 0, and any other name
        // keeps the current setting.
        if(gameObject.name.Equals("ita"))
        {
            globalObject.GetComponent<GlobalObjectScript>().SetLanguageSetting(1);
        }
        if(gameObject.name.Equals("eng"))
        {
            globalObject.GetComponent<GlobalObjectScript>().SetLanguageSetting(0);
        }
        globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
    }
}
