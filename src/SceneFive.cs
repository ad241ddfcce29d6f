/*
 * Runs a mixing scene with six bowls, named ind_bowl_1 to ind_bowl_6, which map to indexes 0 to 5
 * of the particle, ingredient and bowl-content arrays. The first bowl event spawns that bowl's
 * particle, plays a sound and turns off every listed collider for three seconds. A second event
 * shrinks the ingredient, resizes the bowl contents and slides the bowl away, counting each
 * completion. A once-per-second poll brings the spoon in after six completions, and animatorMixer
 * then plays the mixing animation, runs the spoon animation and finally brings in the Next button.
 */
using UnityEngine;
using System.Collections;

public class SceneFive : MonoBehaviour {

	public GameObject[] particleArray;
	public GameObject[] Ingredients;
	public GameObject[] ingr_bowl;
	/// <summary>
	/// Counts bowls sent off screen since the last spoon move. spoonControll resets it to 0.
	/// </summary>
	private int counter;
	public AudioClip[] audio;
	private AudioSource source;
	public GameObject[] colliderarray;
	public bool flag;
	void Start () {
		_ind ();
		source = gameObject.AddComponent<AudioSource> ();
		// Polls once per second, starting one second after Start, instead of every frame.
		InvokeRepeating ("spoonControll", 1f, 1f);
		iTween.ScaleTo (GameObject.Find ("Next"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		flag = true;
		counter = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape))
		{
			
			Application.LoadLevel (Application.loadedLevel-1);
			if(PlayerPrefs.GetInt("Value",0) == 1)
			{
				PlayerPrefs.SetInt("Value",2);
			}
			else
			{
				PlayerPrefs.SetInt("Value",1);
				
			}
			
		}
	}
	
	public void bowlOutOfCamera(string Name)
	{
		StartCoroutine(waitToMoveOutOfCamera(Name));
	}
	
	IEnumerator waitToMoveOutOfCamera(string Name)
	{
		yield return new WaitForSeconds(1f);
		// Bowls 1 and 2 squash their contents to 0.7 height, while bowls 3 to 6 scale theirs to 1.
		// Each ingredient shrinks to nothing over ten seconds, and two seconds in, the bowl starts
		// a five-second slide to x = -10.
		if(Name == "ind_bowl_1")
		{
			iTween.ScaleTo(ingr_bowl[0],new Vector3(1f,0.7f,1f),10f);
			iTween.ScaleTo(Ingredients[0],new Vector2(0f,0f),10f);
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
		}
		if(Name == "ind_bowl_2")
		{
			iTween.ScaleTo(ingr_bowl[1],new Vector3(1f,0.7f,1f),10f);
			iTween.ScaleTo(Ingredients[1],new Vector2(0f,0f),10f);
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
		}
		if(Name == "ind_bowl_3")
		{
			iTween.ScaleTo(ingr_bowl[2],new Vector3(1f,1f,1f),10f);
			iTween.ScaleTo(Ingredients[2],new Vector2(0f,0f),10f);
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
		}
		if(Name == "ind_bowl_4")
		{
			iTween.ScaleTo(ingr_bowl[3],new Vector3(1f,1f,1f),10f);
			iTween.ScaleTo(Ingredients[3],new Vector2(0f,0f),10f);
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
		}
		if(Name == "ind_bowl_5")
		{
			iTween.ScaleTo(ingr_bowl[4],new Vector3(1f,1f,1f),10f);
			iTween.ScaleTo(Ingredients[4],new Vector2(0f,0f),10f);
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
		}
		if(Name == "ind_bowl_6")
		{
			iTween.ScaleTo(ingr_bowl[5],new Vector3(1f,1f,1f),10f);
			iTween.ScaleTo(Ingredients[5],new Vector2(0f,0f),10f);
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
			
		}
		
		// Incremented on every call, including one whose name matches none of the six bowls.
		counter++;
	}
	
	public void InstantiateParticle(string Name)
	{
		StartCoroutine(waitforInstantiate(Name));
	}
	
	IEnumerator waitforInstantiate(string Name)
	{
		yield return new WaitForSeconds(0.5f);
		if(Name == "ind_bowl_1")
		{
			Instantiate(particleArray[0]);
			PlayChannySound();
			colliderManager();
		}
		if(Name == "ind_bowl_2")
		{
			Instantiate(particleArray[1]);
			PlayChannySound();
			colliderManager();
		}
		if(Name == "ind_bowl_3")
		{
			Instantiate(particleArray[2]);
			PlayChannySound();
			colliderManager();
		}
		if(Name == "ind_bowl_4")
		{
			Instantiate(particleArray[3]);
			PlayChannySound();
			colliderManager();
		}
		if(Name == "ind_bowl_5")
		{
			Instantiate(particleArray[4]);
			PlayChannySound();
			colliderManager();
		}
		if(Name == "ind_bowl_6")
		{
			Instantiate(particleArray[5]);
			PlayChannySound();
			colliderManager();
		}
		
		
		
	}
	
	void spoonControll()
	{
		// Example: after the sixth bowl leaves, the next poll, within a second, moves the spoon to
		// (0, 2.86) over three seconds and restarts the count at 0.
		if(counter >= 6)
		{
			iTween.MoveTo(GameObject.Find("spoon"),new Vector2(0f,2.86f),3f);
			counter = 0;
		}
		
	}
	
	public void animatorMixer()
	{
		GameObject.Find("AnimationOfMixing").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("AnimationOfMixing").GetComponent<tk2dSpriteAnimator>().Play();
		
		// Hides every bowl-content object so that only the mixing animation remains visible.
		for(int i=0;i<ingr_bowl.Length;i++)
		{
			ingr_bowl[i].SetActive(false);
		}
		
		StartCoroutine(spoonOut());
		
	}
	
	IEnumerator spoonOut()
	{
		// Timeline: the spoon Animator turns on at 0.5 s and off at 5.5 s, then the spoon slides
		// out, and at 6.5 s the Next button slides to (2.3, 3.2).
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("spoon").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(5f);
		GameObject.Find("spoon").GetComponent<Animator>().enabled = false;
		iTween.MoveTo(GameObject.Find("spoon"),new Vector2(-10f,0f),3f);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Next"),new Vector2(2.3f,3.2f),2f);
		
	}
	
	void Next() {
		
		GameManager.Instance.level = 7;
		Application.LoadLevel (1);
		
	}
	
	
	public void PlayChannySound()
	{
		source.clip = audio[0];
		source.Play();
	}
	
	public void colliderManager()
	{
		
		StartCoroutine(collider());
		
	}
	
	IEnumerator collider()
	{
		// Every entry must have a BoxCollider. Overlapping calls each run their own three-second
		// timer, so whichever finishes first re-enables all the colliders.
		for (int i = 0; i < colliderarray.Length; i++) {
			colliderarray[i].GetComponent<BoxCollider>().enabled = false;
		}
		yield return new WaitForSeconds(3f);
		for (int j = 0; j < colliderarray.Length; j++) {
			colliderarray[j].GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	
	public void _ind()
	{
		StartCoroutine(ind());
		
	}
	
	IEnumerator ind()
	{
		yield return new WaitForSeconds (1f);
		// The hint points at the first bowl, and one second later it heads to two units above the
		// bowl object, pulsing as it goes.
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("ind_bowl_1").transform.position,2f);
		iTween.ScaleTo (GameObject.Find ("ind"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("ind"),new Vector2(GameObject.Find("bowl").transform.position.x,GameObject.Find("bowl").transform.position.y + 2f),2f);
		iTween.ScaleTo (GameObject.Find ("ind"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
	}
	
	
}
