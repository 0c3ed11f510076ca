/*
 * Destroys the object two seconds after it appears, unless DestroyMe removes it first with a
 * particle effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObjectFallingTutorial : MonoBehaviour
{
    public GameObject particleEffect;
    GameObject clone;

    // Use this for initialization
    void Start()
    {
        StartCoroutine("Destroy");
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void DestroyMe()
    {
		// The timer is stopped before the immediate destroy so the two paths cannot both run.
		StopCoroutine("Destroy");
		clone = Instantiate(particleEffect, transform.position, transform.rotation) as GameObject;
        Destroy(gameObject);
    }

    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }
}
