using UnityEngine;

/// <summary>
/// Added by Scenenine; plays its first clip when the final scene starts.
/// </summary>
public class FinalScene : MonoBehaviour {

	AudioSource source;

	void Start () {
		source = gameObject.AddComponent<AudioSource> ();
		source.clip = FindObjectOfType<Scenenine> ().audio[0];
		source.Play ();
	}
}
