/*
 * Eases a UI Image's fill amount toward empty or full each frame after Decrease or Increase is
 * called. The two flags are mutually exclusive, so the latest call decides the direction.
 */
using UnityEngine;

public class HelatScript : MonoBehaviour {

	public float speed;

	private bool decrease;
	private bool increase;

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if(decrease){
			// Lerp with t = deltaTime*speed closes that fraction of the remaining gap each frame:
			// with speed 5 at 0.02 s per frame, t is 0.1, so a fill of 1 goes to 0.9, then 0.81.
			GetComponent<UnityEngine.UI.Image>().fillAmount = Mathf.Lerp(GetComponent<UnityEngine.UI.Image>().fillAmount , 0,Time.deltaTime * speed );

			// The flag is cleared only when the fill lands exactly on 0; until then the easing
			// runs every frame.
			if(GetComponent<UnityEngine.UI.Image>().fillAmount==0){
				decrease = false;
			}
		}

		if(increase){
			GetComponent<UnityEngine.UI.Image>().fillAmount = Mathf.Lerp(GetComponent<UnityEngine.UI.Image>().fillAmount , 1,Time.deltaTime * speed );

			if(GetComponent<UnityEngine.UI.Image>().fillAmount==1){
				increase = false;
			}
		}


	}

	public void Decrease(){
		increase= false;
		decrease = true;
	}
	public void Increase(){
		increase=true;
		decrease= false;
	}
}
