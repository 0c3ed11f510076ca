using UnityEngine;

public class ChangeSortingLayerSnow : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		renderer.sortingLayerName = "GUI";

	}
}
