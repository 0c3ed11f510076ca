/*
 * Plays the ending screens on its own timer: the first GUI stays four seconds, then the second
 * replaces it, and four seconds later the global object launches credits, eight seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FinalGUIScript : MonoBehaviour
{
    public GameObject firstGUI;
    public GameObject secondGUI;

    // Use this for initialization
    void Start()
    {
        StartCoroutine("WaitForPolaroid");
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator WaitForPolaroid()
    {
        yield return new WaitForSeconds(4.0f);

        firstGUI.SetActive(false);
        secondGUI.SetActive(true);

        yield return new WaitForSeconds(4.0f);
        GameObject.Find("GlobalObject").GetComponent<GlobalObjectScript>().LunchCredits();
    }
}
