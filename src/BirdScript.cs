/*
 * DestroyMe removes the whole game object, not only this component.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour {

	public void DestroyMe(){
		Destroy(gameObject);
	}
}
