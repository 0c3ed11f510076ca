/*
 * Sits at the bottom of the play area. Any pooled object that touches it is returned to its pool,
 * and a good object touching it raises a flag the level logic reads to deduct points.
 */
using UnityEngine;

public class DownTrigger : MonoBehaviour
{
    private bool objectFall;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "GoodObject")
        {
            objectFall = true;
        }
        if(collision.gameObject.GetComponent<ObjectToSpawnScript>() != null)
        {
            collision.gameObject.GetComponent<ObjectToSpawnScript>().DestroyMe();
        }
    }

    /// <summary>
    /// Returns true once and then clears the flag. Several good objects falling between two reads
    /// count as one.
    /// </summary>
    public bool GetObjectFall()
    {
        if (objectFall)
        {
            objectFall = false;
            return true;
        }
        else
        {
            return false;
        }
    }
}
