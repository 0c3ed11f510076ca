/*
 * Pooled tap target handed out by SpawnLogic: it appears at a given position with a random sprite
 * and hides after a second unless tapped, in which case it reports the tap, spawns a particle
 * effect and hides at once.
 */
using UnityEngine;
using System.Collections;

public class ObjectGoodChrismas : MonoBehaviour {
	
	public Sprite[] sprites;
	public GameObject spawnLogic;
	public GameObject particleEffect;
	
	private Vector3 startPosition;
	private GameObject clone;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		spawnLogic.GetComponent<SpawnLogic>().SetGoodObject();
		StopCoroutine("WaitForDestroy");
		clone = Instantiate(particleEffect, transform.position,transform.rotation) as GameObject;
		DestroyMe();
	}

	IEnumerator WaitForDestroy(){
		yield return new WaitForSeconds(1);
		DestroyMe();
	}
	
	public void InstantiateMe(Vector3 position){
		StartCoroutine("WaitForDestroy");
		gameObject.GetComponent<SpriteRenderer>().sprite = sprites[Random.Range(0,sprites.Length)];
		startPosition = transform.position;
		transform.position = position;
	}
	
	/// <summary>
	/// Going back to the position saved in InstantiateMe and deactivating makes it free for
	/// SpawnLogic to reuse.
	/// </summary>
	public void DestroyMe(){
		transform.position = startPosition;
		gameObject.SetActive(false);
	}
}
