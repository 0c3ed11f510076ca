/*
 * Start stores the current rotation and a second one turned 180 degrees around y. Update then
 * picks one of the two each frame from the player's y angle.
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
        rotationOf180 = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + 180, transform.eulerAngles.z);
    }

    // Update is called once per frame
    void Update()
    {
        if (player.transform.eulerAngles.y == 180)
        {
            transform.rotation = rotationOf180;
        }
        else
        {
            transform.rotation = rotation;
        }
    }
}
