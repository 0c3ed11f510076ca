/*
 * Each frame, sets this object's euler angles to (0, 180, 0) when the player's y angle equals
 * 180, and to zero otherwise.
 */
using UnityEngine;

public class TextRotationArcade : MonoBehaviour
{
    public GameObject player;

    private Vector3 rotationOf180;
    private Vector3 rotation;

    // Use this for initialization
    void Start()
    {
        rotation = new Vector3(0, 0, 0);
        rotationOf180 = new Vector3(0, 180, 0);

    }

    // Update is called once per frame
    void Update()
    {
        if (player.transform.eulerAngles.y == 180)
        {
            transform.eulerAngles = rotationOf180;
        }
        else
        {
            transform.eulerAngles = rotation;
        }
    }
}
