/*
 * Activates pooled tap targets at random screen spots at a shrinking interval and records taps for
 * callers to poll through GetGoodObject.
 */
using UnityEngine;
using System.Collections;

public class SpawnLogic : MonoBehaviour {

	public GameObject[] objectsInPool;
	private float offsetX;
	private float offsetY;
	public float maxTime;

	private float height;
	private float width;
	private float minX;
	private float maxX;
	private float minY;
	private float maxY;
	private int index;
	private float actualTime;
	private Vector3 finalPosition;
	private bool objectGoodTapped;
	private bool createObject = true;
	private GameObject clone;

	private bool newCreationOk = true;

	// Use this for initialization
	void Start () {
		// The spawn area spans 40% to 80% of screen width and 25% to 75% of height: on 1920 by
		// 1080, x 768 to 1536 and y 270 to 810.
		height = Screen.height;
		width = Screen.width;
		offsetX = width/5;
		offsetY = height/4;
		minX = width/2.5f;
		maxX = width - offsetX;
		minY = offsetY;
		maxY = height - offsetY;
		actualTime = maxTime;
	}

	// Update is called once per frame
	void Update () {
		if(createObject && newCreationOk){

			finalPosition.x = Random.Range(minX,maxX);
			finalPosition.y = Random.Range(minY,maxY);
			finalPosition.z = -10;
			finalPosition = Camera.main.ScreenToWorldPoint(finalPosition);
			index = Random.Range(0,objectsInPool.Length);
			finalPosition.z = transform.position.z;

			foreach( GameObject obj in objectsInPool){
				// Only the first inactive object is used; if all are active nothing spawns and the
				// next frame tries a new position.
				if(!obj.activeSelf && newCreationOk){
					obj.SetActive(true);
					obj.GetComponent<ObjectGoodChrismas>().InstantiateMe(finalPosition);
					newCreationOk = false;
					StartCoroutine("SetNewCreationOk");
				}
			}
		}
	}

	IEnumerator SetNewCreationOk(){
		yield return new WaitForSeconds(actualTime);
		// Each wait is 0.2 s shorter while above 0.5: with maxTime 2 the waits go 2, 1.8, 1.6 and
		// stop shrinking near 0.4.
		if(actualTime > 0.5f){
			actualTime -= 0.2f;
		}
		newCreationOk = true;
	}

	public void SetGoodObject(){
		objectGoodTapped = true;
	}

	/// <summary>
	/// Reading clears the flag, so each tap is reported once.
	/// </summary>
	public bool GetGoodObject(){
		if(objectGoodTapped){
			objectGoodTapped = false;
			return true;
		}else{
			return objectGoodTapped;
		}
	}
}
