/*
 * Spawns copies of the jellyFish prefab at this object's position. A coroutine waits a random time
 * between minTime and maxTime and then raises instantiateIt. Update lowers it, clones the prefab
 * and starts the next wait, so only one wait runs at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class JellyFishSpawnLogic : MonoBehaviour {

	private float minTime = 10.0f;
	private float maxTime = 20.0f;

	public GameObject jellyFish;

	private List<GameObject> clones = new List<GameObject>();

	private bool instantiateIt = false;

	//COEFFICIENTE AGGIUNTO IN CASO DI ARCADE
	public float arcadeCoeff;

	// Use this for initialization
	void Start () {

		StartCoroutine ("WaitForLoad");
	}

	private IEnumerator WaitForLoad(){
		// The range is read when each wait begins, so a change to it takes effect from the next
		// wait.
		yield return new WaitForSeconds (Random.Range (minTime, maxTime));
		instantiateIt = true;
	}

	// Update is called once per frame
	void Update () {

		if (instantiateIt) {
			instantiateIt = false;
			clones.Add(Instantiate(jellyFish, transform.position, transform.rotation) as GameObject);
			StartCoroutine("WaitForLoad");
		}
	}

	/// <summary>
	/// Difficulty 1 turns 10–20 s into about 6.67–13.33 s, and difficulty 2 turns it into 5–10 s.
	/// Repeated calls compound.
	/// </summary>
	public void SetTimeRange(int difficulty){
		if (difficulty == 1) {
			minTime = minTime/3 * 2;
			maxTime = maxTime/3 *2;
		}
		if (difficulty == 2) {
			minTime = minTime/2 * 1;
			maxTime = maxTime/2 *1;
		}

	}

	/// <summary>
	/// Each bound can drop below its threshold by up to arcadeCoeff, for example minTime 2.5 with a
	/// coefficient of 1 gives 1.5.
	/// </summary>
	public void SetArcadeRange(){

		if (minTime > 2.0f)
			minTime = minTime - arcadeCoeff;
		if (maxTime > 7.0f)
			maxTime = maxTime - arcadeCoeff;

	}

	public void EndMe(){
		foreach (GameObject obj in clones){
			Destroy(obj);
		}
		// Deactivating also stops the pending wait, so no more jellyfish spawn.
		gameObject.SetActive (false);
	}
}
