/*
 * Opens the address in collegamento when this object's collider is clicked.
 */
using UnityEngine;

public class Link : MonoBehaviour
{
	/// <summary>
	/// Public, so editable in the Unity Inspector.
	/// </summary>
	public string collegamento;

	void OnMouseDown () {
		Application.OpenURL(collegamento);
	}
}
