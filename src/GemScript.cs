/*
 * Removes a gem and leaves a particle effect: the good one when collected, the bad one when its
 * obstacle is destroyed.
 */
using UnityEngine;

public class GemScript : MonoBehaviour {

	public GameObject particleGood;
	public GameObject particleBad;
	
	private GameObject clone;

	public void DestroyMe(){
		clone = Instantiate(particleGood,transform.position,transform.rotation) as GameObject;
		Destroy(gameObject);
	}

	public void DestroyMeBad(){
		clone = Instantiate(particleBad,transform.position,transform.rotation) as GameObject;
		Destroy(gameObject);
	}
}
