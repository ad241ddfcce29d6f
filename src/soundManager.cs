using UnityEngine;

/// <summary>
/// Scene1's sounds: audio[0] for the steer, audio[1] for the mixing machine.
/// </summary>
public class soundManager : MonoBehaviour {

	public AudioClip[] audio;
	private AudioSource source;

	void Start () {
		source = gameObject.AddComponent<AudioSource> ();
	}

	public void PlaySteerSound()
	{
		source.clip = audio[0];
		source.Play();
	}

	public void PlayMixtureMachineSound()
	{
		source.clip = audio[1];
		source.Play();
	}
}
