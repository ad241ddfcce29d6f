using UnityEngine;

/// <summary>
/// Added to "Bg" by Scenenine. A tap plays the eat sound and hides the dish.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class EatScript : MonoBehaviour {

	void OnMouseDown () {
		FindObjectOfType<Scenenine> ().eatsound ();
		FindObjectOfType<Scenenine> ().Eat.SetActive (false);
	}
}
