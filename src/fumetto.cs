/*
 * Waits four seconds after the scene starts, then asks the GlobalObject's GlobalObjectScript to
 * launch the map through LunchMapEp1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class fumetto : MonoBehaviour {
    private GameObject globalObject;
    // Use this for initialization
    void Start () {
        globalObject = GameObject.Find("GlobalObject");
        StartCoroutine("GoScene");
    }

    // Update is called once per frame
    void Update () {
		
	}

    IEnumerator GoScene()
    {

        yield return new WaitForSeconds(4);


        globalObject.GetComponent<GlobalObjectScript>().LunchMapEp1();
    }
}
