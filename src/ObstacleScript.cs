/*
 * Gives each obstacle a random gem from diamonds when it starts and, when the runner hits it,
 * plays a particle effect at spawnPoint, breaks its gem with the bad effect and destroys itself.
 */
using UnityEngine;

public class ObstacleScript : MonoBehaviour {

	public GameObject particleEffect;
	public GameObject spawnPoint;
	public GameObject[] diamonds;
	public GameObject myDiamond;
	public float diamondPosition;

	private GameObject clone;
	public float offsetDown;
	private bool gemDone;

	// Use this for initialization
	void Start () {

		// Shark gems sit offsetDown from the obstacle's own y; Special ones above y 6 keep their
		// y, otherwise, like all other obstacles, they use the fixed diamondPosition height.
		if(tag == "Shark"){
			myDiamond = Instantiate(diamonds[Random.Range(0,diamonds.Length)],
			                        new Vector3(transform.position.x,transform.position.y+offsetDown,transform.position.z),transform.rotation)as GameObject;

		}else if(tag == "Special"){
			if(transform.position.y > 6f){
				myDiamond = Instantiate(diamonds[Random.Range(0,diamonds.Length)],
			                        new Vector3(transform.position.x,transform.position.y,transform.position.z),transform.rotation)as GameObject;
			}else{
				myDiamond = Instantiate(diamonds[Random.Range(0,diamonds.Length)],
			                        new Vector3(transform.position.x,diamondPosition,transform.position.z),transform.rotation)as GameObject;
			}
		}else{
			myDiamond = Instantiate(diamonds[Random.Range(0,diamonds.Length)],
			                        new Vector3(transform.position.x,diamondPosition,transform.position.z),transform.rotation)as GameObject;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void DestroyMe(){
		clone = Instantiate(particleEffect,spawnPoint.transform.position,spawnPoint.transform.rotation) as GameObject;
		// The gem may already be collected and destroyed, and Unity compares a destroyed object
		// equal to null, so this skips it.
		if(myDiamond != null){
			myDiamond.GetComponent<GemScript>().DestroyMeBad();
		}

		Destroy(gameObject);
	}
}
