/*
 * Replaces this point's obstacle with a random prefab at its position, destroying the previous one
 * first; jellyfish are raised by offset.
 */
using UnityEngine;

public class SpawnPointScript : MonoBehaviour {

	public GameObject[] prefabs;
	public float offset;

	private GameObject clone;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void CreateObstacle(){
		if(clone != null){
			Destroy(clone);
		}
		clone = Instantiate(prefabs[Random.Range(0,prefabs.Length)],transform.position,transform.rotation) as GameObject;
		if(clone.tag == "JellyFish"){
			clone.transform.position = new Vector3(clone.transform.position.x,clone.transform.position.y + offset,clone.transform.position.z);
		}
		
	}
}
