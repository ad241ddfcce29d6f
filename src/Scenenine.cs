/*
 * Starts an endless pulse on four array objects and on the "privacyPolicy" object, and attaches
 * FinalScene and EatScript to named scene objects. Its handlers reload scenes, open store pages or
 * play an eating sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Scenenine : MonoBehaviour {
	public GameObject[] arr;
	public GameObject Eat;
	public AudioClip[] audio;
	AudioSource source;

	void Start () {
		// eatsound uses this source, so it must not be called before Start.
		source = gameObject.AddComponent<AudioSource> ();
		// pingPong scales each object to 1.06 and back over 0.5 s each way, without end. arr needs
		// at least four entries.
		iTween.ScaleTo(arr[0],iTween.Hash("scale",new Vector3(1.06f,1.06f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(arr[1],iTween.Hash("scale",new Vector3(1.06f,1.06f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(arr[2],iTween.Hash("scale",new Vector3(1.06f,1.06f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(arr[3],iTween.Hash("scale",new Vector3(1.06f,1.06f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("privacyPolicy"),iTween.Hash("scale",new Vector3(1.06f,1.06f,0),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("Scene_9").AddComponent<FinalScene> ();
		GameObject.Find ("Bg").AddComponent<EatScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void home(){
		print ("home");
		SceneManager.LoadScene ("MainMenu");
	}
	void more(){
		print ("MoreGames");
		// Opens the developer's store page in the browser.
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");	}

	void rate(){
		print ("rate");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookinggame");
	}
	void repeat(){
		SceneManager.LoadScene ("Scene1");	}
	public void eatsound()
	{
		// Plays the second clip, so audio must hold at least two clips.
		source.clip = audio[1];
		source.Play ();
	}
}
