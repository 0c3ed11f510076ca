/*
 * Turns horizontal touch swipes into gallery moves. Start hands the unlocked photo count from the
 * global object to PolaroidsScript; then each swipe moves the strip one photo, and the touched
 * flag blocks further moves until that touch ends, so one drag gives only one step.
 */
using UnityEngine;

public class GalleryLogic : MonoBehaviour
{
    public GameObject polaroids;

    GameObject globalObject;

    Vector2 startPosition;
    Vector2 currentPosition;

    /// <summary>
    /// Compared with touch positions in screen pixels, so moving past half a pixel counts as a
    /// swipe.
    /// </summary>
    float offset = 0.5f;

    bool touched = true;

    // Use this for initialization
    void Start()
    {
        globalObject = GameObject.Find("GlobalObject");

        polaroids.GetComponent<PolaroidsScript>().SetNumberPolaroid(globalObject.GetComponent<GlobalObjectScript>().GetPolaroidUnlocked());
    }

    // Update is called once per frame
    void Update()
    {
        if(touched)
            CheckSwipe();

        if(!touched)
        {
            if(Input.touchCount == 0 || Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                touched = true;
            }
        }
    }

    void CheckSwipe()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began) //sets the start position
            {
                startPosition = Input.GetTouch(0).position;
                currentPosition = startPosition;
            }

            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                currentPosition = Input.GetTouch(0).position;

                // A finger moving right calls GoLeft, which lowers the index and shifts the strip
                // right, bringing the earlier photo into view.
                if(currentPosition.x > startPosition.x + offset) //right
                {
                    polaroids.GetComponent<PolaroidsScript>().GoLeft();
                    touched = false;
                }
                else if(currentPosition.x < startPosition.x - offset) //left
                {
                    polaroids.GetComponent<PolaroidsScript>().GoRight();
                    touched = false;
                }
            }
        }
    }

    public void GoToMainMenu()
    {
        globalObject.GetComponent<GlobalObjectScript>().LunchMainMenu();
    }
}
