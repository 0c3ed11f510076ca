/*
 * Keeps objects launching from this object's position, using a first-inactive pool scan and a
 * short random 0.5–1.5 s gap between launches.
 */
using UnityEngine;
using System.Collections;

public class GoodObjectSpawnLogic : MonoBehaviour {
    
	private float upperBound = 620.0f;
	private float upperRatio = 1.7f;
	private float maxForce = 0.0f;
	private float minForce = 50.0f;
	private float ratio = 0.0f;
        
    public GameObject [] objectsInPool;
	
	private float minTemp = 0.5f;
	private float maxTemp = 1.5f;
	
	private int index = 0;
	private GameObject clone;
	private float randomForce;
	/// <summary>
	/// Starts true, so the first object launches on the first frame with no initial delay.
	/// </summary>
	private bool instantiateIt = true;

	// Use this for initialization
	void Start () {
		ratio = (float)Screen.width / (float)Screen.height;
		maxForce = (upperBound * ratio) / upperRatio;
	}
	
	private IEnumerator WaitForLoad(){
		yield return new WaitForSeconds (Random.Range (minTemp, maxTemp));
		instantiateIt = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (instantiateIt) {
			foreach (GameObject obj in objectsInPool){
				// Only one object launches per timer tick. If all are active, the flag stays set
				// and the next frame retries.
				if (!obj.activeSelf && instantiateIt){
					obj.SetActive(true);
					randomForce = Random.Range (minForce,maxForce);
					obj.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
					instantiateIt = false;
					StartCoroutine("WaitForLoad");
				}
			}	
		}
	}
	
	public void EndMe(){
		foreach (GameObject obj in objectsInPool){
					obj.SetActive(false);
		}
	}
	
	
}
