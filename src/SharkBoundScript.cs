/*
 * Latches isPassed once an object tagged BadObject enters this 3D trigger. Nothing clears it
 * afterwards.
 */
using UnityEngine;

public class SharkBoundScript : MonoBehaviour
{
    private bool isPassed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == "BadObject")
        {
            isPassed = true;
        }
    }

    public bool GetIsPassed()
    {
        return isPassed;
    }
}
