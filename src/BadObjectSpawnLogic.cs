/*
 * Periodically launches pooled objects from this object's position, reusing whichever pool entry
 * is inactive. A timer coroutine raises instantiateIt after a random 4–6 s delay, and Update then
 * launches one object and restarts the timer. The difficulty methods shrink that delay range.
 */
using UnityEngine;
using System.Collections;

public class BadObjectSpawnLogic : MonoBehaviour {
    
	private float upperBound = 620.0f;
	private float upperRatio = 1.7f;
	private float maxForce = 0.0f;
	private float minForce = 50.0f;
	private float ratio = 0.0f;
        
    public GameObject [] objectsInPool;
	
	private float minTemp = 4.0f;
	private float maxTemp = 6.0f;
	
	private int index = 0;
	private GameObject clone;
	private float randomForce;
	private bool instantiateIt = false;
	
	//COEFFICIENTE AGGIUNTO IN CASO DI ARCADE
	public float arcadeCoeff;

	// Use this for initialization
	void Start () {
		ratio = (float)Screen.width / (float)Screen.height;
		// Launch force scales with the screen aspect ratio: on a 16:9 screen, 620 × 1.78 / 1.7 ≈
		// 648, so forces range from 50 to about 648.
		maxForce = (upperBound * ratio) / upperRatio;
	
		StartCoroutine ("WaitForLoad");
		
	}
	
	private IEnumerator WaitForLoad(){
		yield return new WaitForSeconds (Random.Range (minTemp, maxTemp));
		instantiateIt = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (instantiateIt) {
			foreach (GameObject obj in objectsInPool){
				// The flag check stops the loop after the first inactive object. If every object
				// is active, the flag stays set and Update retries on the next frame.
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
	
	public void SetTimeRange(int difficulty){
		if (difficulty == 1) {
			// Difficulty 1 scales the range to two thirds (4–6 s becomes about 2.7–4 s), and
			// difficulty 2 halves it (2–3 s).
			minTemp = minTemp/3 * 2;
			maxTemp = (maxTemp/3 *2);
		}
		if (difficulty == 2) {
			minTemp = minTemp/2 * 1;
			maxTemp = (maxTemp/2 *1);
		}
		
	}
	
	public void SetArcadeRange(){
		
		// arcadeCoeff is subtracted only while a bound is above its floor of 1 s or 2 s, so the
		// last step can take a bound slightly below that floor.
		if (minTemp > 1)
			minTemp = minTemp - arcadeCoeff;
		if (maxTemp > 2)
			maxTemp = maxTemp - arcadeCoeff;

	}
	
	public void EndMe(){
		foreach (GameObject obj in objectsInPool){
					obj.SetActive(false);	
		}
		gameObject.SetActive (false);
	}
	
	
}
