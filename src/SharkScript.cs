using UnityEngine;

public class SharkScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void AttackNow(){
		gameObject.GetComponent<Animator>().SetTrigger ("SharkAttack");
	}
	
	public void HoldPosition(){
		gameObject.GetComponent<Animator>().SetTrigger ("HoldPosition");
	}
}
