using UnityEngine;

public class ChangeSortingLayer : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		renderer.sortingLayerName = "Menu";

	}
}
