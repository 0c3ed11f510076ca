/*
 * Slides a strip of photos so one is in view at a time; Update eases the strip toward
 * targetPosition at speed units per second, and GoLeft and GoRight change the index that target is
 * derived from.
 */
using UnityEngine;
using UnityEngine.UI;

public class PolaroidsScript : MonoBehaviour
{
    public GameObject []polaroids;

    public float speed;

    bool goLeft;
    bool goRight;

    Vector3 startPosition;
    Vector3 targetPosition;

    int numberPolaroid = -1;
    int countTouch;

    // Use this for initialization
    void Start()
    {
        startPosition = transform.position;
        targetPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);
    }

    public void SetNumberPolaroid(int number)
    {
        numberPolaroid = number;

        // Unlocks indices 0 through number inclusive, so 2 unlocks three photos and the default -1
        // unlocks none.
        for(int i = 0; i <= numberPolaroid; i++)
        {
            polaroids[i].GetComponent<PolaroidScript>().SetPolaroidUnlocked();
        }

        countTouch = Mathf.Max(numberPolaroid, 0);
        // Each index sits 9 units left of the start, so index 2 targets start x minus 18; setting
        // position directly skips the slide.
        targetPosition.x = startPosition.x - countTouch*9;
        transform.position = targetPosition;
    }

    public void GoRight()
    {
        if(countTouch + 1 <= numberPolaroid)
        {
            countTouch += 1;

            targetPosition.x = startPosition.x - countTouch * 9;
        }
    }

    public void GoLeft()
    {
        if (countTouch - 1 >= 0)
        {
            countTouch -= 1;

            targetPosition.x = startPosition.x - countTouch * 9;
        }
    }
}
