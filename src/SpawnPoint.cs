/*
 * Moves the object to the screen's top-right corner, 10 units in front of the main camera.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 10));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
