/*
 * Shows a tug bar whose width follows actualTug, which starts at the midpoint; pressedDone pulls
 * it down half a unit with a sound and notPressed pushes it up half a unit, each bounded by 0 and
 * maxTug.
 */
using UnityEngine;

public class BarScript : MonoBehaviour
{
    public GameObject tugOfWarBar;
    public GameObject sfondo;
    public AudioClip feedBackClip;

    public float maxTug;

    GameObject globalGameObject;

    float actualTug;
    float scaleUnit;
    float tugUnit;

    // Use this for initialization
    void Start()
    {
        //getting the global object
        globalGameObject = GameObject.Find("GlobalGameObject");

        //calc tug unit = max tug value -> 1
        tugUnit = 1 / maxTug;

        // Starting at half of maxTug, the bar's first frame is half its original x scale, since
        // scaleUnit times actualTug maps 0..maxTug onto 0..that scale.
        actualTug = maxTug/2;

        //calc scale unit = tugofwarbar.transform.scale.x * tugunit
        scaleUnit = tugOfWarBar.transform.localScale.x * tugUnit;
    }

    // Update is called once per frame
    void Update()
    {
        //scala la barra in base all'actual tug
        tugOfWarBar.transform.localScale = new Vector3(scaleUnit * actualTug, tugOfWarBar.transform.localScale.y, tugOfWarBar.transform.localScale.z);
    }

    public void pressedDone()
    {
        if (actualTug > 0)
        {
            actualTug -= 0.5f;
            sfondo.GetComponent<AudioSource>().PlayOneShot(feedBackClip);
        }
    }

    public void notPressed()
    {
        if (actualTug < maxTug)
        {
            actualTug += 0.5f;
        }
    }

    public float GetActualTug() { return actualTug; }
}
