using UnityEngine;

public class SpawnPointsScript : MonoBehaviour {

	public GameObject[] spawnPoints;

	// Use this for initialization
	void Start () {
		InstantiateSpawnPoints();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void InstantiateSpawnPoints(){
		foreach(GameObject obj in spawnPoints){
			obj.GetComponent<SpawnPointScript>().CreateObstacle();
		}
	}
}
