/*
 * Shows the star count saved for the level button this object stands for, using the object's name
 * as the level key. Its name is looked up through the map script.
 */
using UnityEngine;

public class ButtonLogic : MonoBehaviour {

	public GameObject mapLogic;
	public GameObject[] scores;

	public GameObject[] numbers;

	private int score;
	// Use this for initialization
	void Start () {
	
		// The button's object name ("1" to "18" or "BossLevelButton") selects the stored star
		// count; any other name gives 0.
		score = mapLogic.GetComponent<MapEp1Script>().GetScore(gameObject.name);

		// The score is used directly as an index, so scores needs one entry for every possible
		// count from 0 up.
		scores[score].SetActive(true);

		// The number objects appear only once the level has at least one star.
		if(score>0){
			foreach(GameObject list in numbers){
				list.SetActive(true);
			}

		}



	}

}
