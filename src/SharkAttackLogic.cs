/*
 * After a random 10–20 s wait, triggers the SharkAttack animation on one randomly chosen shark and
 * rearms the timer. The difficulty methods shorten the wait range.
 */
using UnityEngine;
using System.Collections;

public class SharkAttackLogic : MonoBehaviour {
    
	private float minTime = 10.0f;
	private float maxTime = 20.0f;
	
    public GameObject [] shark;
	
	private bool instantiateIt = false;
	
	//COEFFICIENTE AGGIUNTO IN CASO DI ARCADE
	public float arcadeCoeff;

	// Use this for initialization
	void Start () {
	
		StartCoroutine ("WaitForLoad");
	}
	
	private IEnumerator WaitForLoad(){
		yield return new WaitForSeconds (Random.Range (minTime, maxTime));
		instantiateIt = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (instantiateIt) {
			instantiateIt = false;
			shark[Random.Range (0,shark.Length)].GetComponent<SharkScript>().AttackNow();
			StartCoroutine("WaitForLoad");
		}
	}
	
	public void SetTimeRange(int difficulty){
		if (difficulty == 1) {
			// Difficulty 1 gives about 6.7–13.3 s, and difficulty 2 gives 5–10 s.
			minTime = minTime/3 * 2;
			maxTime = maxTime/3 *2;
		}
		if (difficulty == 2) {
			minTime = minTime/2 * 1;
			maxTime = maxTime/2 *1;
		}
		
	}
	
	public void SetArcadeRange(){
		
		// arcadeCoeff is subtracted only while the bounds stay above 2 s and 7 s respectively.
		if (minTime > 2.0f)
			minTime = minTime - arcadeCoeff;
		if (maxTime > 7.0f)
			maxTime = maxTime - arcadeCoeff;

	}

}
