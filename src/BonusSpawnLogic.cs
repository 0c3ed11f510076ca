/*
 * Launches bonus objects from this object's position on a random 10–20 s timer. Update consumes
 * the timer flag: four times in a row it launches one random pool entry and rearms the timer. On
 * the fifth tick it resets the counter and hands over to DoubleSpawn, which launches two entries
 * two seconds apart before rearming. InstantiateLife launches the separate life object on demand,
 * outside this cycle.
 */
using UnityEngine;
using System.Collections;

public class BonusSpawnLogic : MonoBehaviour {
    
	private float upperBound = 620.0f;
	private float upperRatio = 1.7f;
	private float maxForce = 0.0f;
	private float minForce = 50.0f;
	private float ratio = 0.0f;
	
	public GameObject life;
        
    public GameObject [] objectsInPool;
	
	private GameObject objectInPool;
	
	private float minTemp = 10.0f;
	private float maxTemp = 20.0f;
	
	private int count = 0;
	private int index = 0;
	private GameObject clone;
	private float randomForce;
	private bool instantiateIt = false;
	
	private int sent = 0;
	
	// Use this for initialization
	void Start () {
		ratio = (float)Screen.width / (float)Screen.height;
		// Uses the same aspect-based force as the other spawners minus 90, so on a 16:9 screen the
		// range is about 50–558.
		maxForce = (upperBound * ratio) / upperRatio - 90;
	
		StartCoroutine ("WaitForLoad");
		
	}
	
	private IEnumerator WaitForLoad(){
		yield return new WaitForSeconds (Random.Range (minTemp, maxTemp));
		instantiateIt = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (instantiateIt) {
			// Cleared before branching so neither path fires twice; each path starts exactly one
			// WaitForLoad to set it again.
			instantiateIt = false;
			if (count < 4){
				objectInPool = objectsInPool[Random.Range(0,objectsInPool.Length)];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				count++;
				StartCoroutine("WaitForLoad");
			}
			else{
				count = 0;
				StartCoroutine("DoubleSpawn");
			}
			
		}
	}
	
	private IEnumerator DoubleSpawn (){
	//SEQUENZA POSSIBILI CHEATSHEET (DOPPIO PERCHè DEVE USCIRE PIù SPESSO)
		sent = Random.Range(0, 3);
		switch (sent){
			
			case 0: 
				objectInPool = objectsInPool[0];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				// The timer is not rearmed until after this wait, so no other bonus launches
				// during a pair.
				yield return new WaitForSeconds(2.0f);
				objectInPool = objectsInPool[1];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				StartCoroutine("WaitForLoad");
			break;
			
			case 1: 
				objectInPool = objectsInPool[1];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				yield return new WaitForSeconds(2.0f);
				objectInPool = objectsInPool[2];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				StartCoroutine("WaitForLoad");
			break;
			
			case 2: 
				objectInPool = objectsInPool[0];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				
				yield return new WaitForSeconds(2.0f);
				objectInPool = objectsInPool[1];
				objectInPool.SetActive(true);
				randomForce = Random.Range (minForce,maxForce);
				objectInPool.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
				StartCoroutine("WaitForLoad");
			break;
		}			
	}
	
	/// <summary>
	/// Independent of the timer: the life object is launched whenever this is called.
	/// </summary>
	public void InstantiateLife(){
		life.SetActive(true);
		randomForce = Random.Range (minForce,maxForce);
		life.GetComponent<ObjectToSpawnScript>().Spawn(transform.position, randomForce);
	}
	
	public void EndMe(){
		foreach (GameObject obj in objectsInPool){
					obj.SetActive(false);
			}
		life.SetActive(false);		
	}
	
}
