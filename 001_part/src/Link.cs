using UnityEngine;

public partial class Link : MonoBehaviour
{
	void OnMouseDown () {
		Application.OpenURL(collegamento);
	}
}
