/*
 * Moves the object right by speed every unpaused frame while bobbing it on a sine wave of
 * amplitudeY around y = -10.
 */
using UnityEngine;

public class JellyFishMove : MonoBehaviour
{
    public float index;
    public float speed;
    public float amplitudeY = 5f;
    public float omegaY = 5f;

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale > 0)
        {
            // index advances with speed, so a faster jellyfish also bobs faster.
            index += speed;

            transform.position = new Vector3(
                    transform.position.x + speed,
                    amplitudeY * Mathf.Sin(omegaY * index) - 10,
                    transform.position.z);
        }
    }
}
