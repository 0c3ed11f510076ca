/*
 * Start stores the current rotation and a second quaternion made by adding 180 to the raw y
 * component. Update then picks one of the two each frame from the player's rotation y component.
 */
using UnityEngine;

public class MalusJellyFishScript : MonoBehaviour
{
    public GameObject player;

    private Quaternion rotationOf180;
    private Quaternion rotation;

    // Use this for initialization
    void Start()
    {
        rotation = transform.rotation;
        // The y component is changed directly as a number, and x, z and w are copied unchanged.
        rotationOf180 = new Quaternion(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z, transform.rotation.w);
    }

    // Update is called once per frame
    void Update()
    {
        if (player.transform.rotation.y == 180)
        {
            transform.rotation = rotationOf180;
        }
        else
        {
            transform.rotation = rotation;
        }
    }
}
