/*
 * Drives a six-step ingredient scene. Three button handlers each reveal the next object in their
 * array and shrink their button, while Update polls the press counts every frame to slide the
 * bowls, the spoon and the Next button. Each button's float counter is both the button's target
 * scale and its gate on remaining presses, so no separate limit is needed. Coroutines move a hint
 * object, and Escape loads the previous build index.
 */
using UnityEngine;
using System.Collections;

public class SceneEight : MonoBehaviour {

	public GameObject[] sos;
	public GameObject[] paste;
	public GameObject[] pani;
	public GameObject[] pasteAndSos;
	private int NextCounter;
	private int pasteCountereLoop;
	private int paniCountereLoop;
	private int sosCountereLoop;
	/// <summary>
	/// Starts at 0.834 and drops by 0.1666 per press. Six presses fit: after five it is 0.834 -
	/// 0.833 = 0.001, still above zero, and after six it is negative.
	/// </summary>
	private float pasteCounter;
	private float paniCounter;
	private float sosCounter;
	private int pCounter;
	private int sCounter;
	private int ppCounter;
	void Start () {
		indi ();
		NextCounter = 0;
		pCounter = 0;
		sCounter = 0;
		ppCounter = 0;
		paniCounter = 0f;
		pasteCounter = 0.834f;
		sosCounter = 0.834f;
		paniCounter = 0.834f;
		sosCountereLoop = 0;
		pasteCountereLoop = 0;
		paniCountereLoop = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKey(KeyCode.Escape))
		{
			
			Application.LoadLevel (Application.loadedLevel-1);
			
			
		}
		// Counts presses over all three buttons. The slide is reissued every frame for as long as
		// the total stays exactly 12.
		if (NextCounter == 12) {
		
			iTween.MoveTo (GameObject.Find ("Next"), new Vector2 (2.3f, 3.3f), 2f);
				
		}
		// Six paste presses swap bowl1 out for bowl2 and make the second combined sprite fully
		// transparent.
		if (pCounter == 6) {

			print (pCounter + "LLLL");
			iTween.MoveTo (GameObject.Find ("bowl2"), new Vector2 (-1.29f, -0.13f), 2f);
			iTween.MoveTo (GameObject.Find ("bowl1"), new Vector2 (-10f, -0.13f), 2f);
			pasteAndSos [1].GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				
		}

		if (sCounter == 6) {
			
			iTween.MoveTo (GameObject.Find ("spoon"), new Vector2 (-109f, -0.13f), 2f);
			iTween.MoveTo (GameObject.Find ("bowl2"), new Vector2 (-10f, -0.13f), 2f);
				
		}
	}
	public void pasteButton() {
		
		// The button is scaled to the counter before the decrement, so successive presses scale it
		// to 0.834, 0.6674 and on down to about 0.001. The paste array must hold six entries,
		// because the index runs from 0 to 5.
		if(pasteCounter > 0f) {
			
			iTween.ScaleTo (GameObject.Find ("pastebtn"), new Vector2 (pasteCounter, pasteCounter), 1f);
			paste [pasteCountereLoop].SetActive (true);
			pasteCounter -= 0.1666f;
			pasteCountereLoop++;
			NextCounter++;
			pCounter++;
		}
		
	}
	
	public void paniButton() {
		
		if (paniCounter > 0f) {
			print("f");
			iTween.ScaleTo (GameObject.Find ("pani"), new Vector2 (paniCounter, paniCounter), 1f);
			pani[paniCountereLoop].SetActive (true);
			paniCounter -= 0.1666f;
			paniCountereLoop++;
			NextCounter++;
			ppCounter++;
		}
		
	}
	
	public void sosButton() {
		
		if(sosCounter > 0f) {
			
			iTween.ScaleTo (GameObject.Find ("sause"), new Vector2 (sosCounter, sosCounter), 1f);
			sos [sosCountereLoop].SetActive (true);
			sosCountereLoop++;
			sosCounter -= 0.1666f;
			NextCounter++;
			sCounter++;
		}
		
	}
	
	void Next() {
		
		GameManager.Instance.level = 10;
		Application.LoadLevel (1);
		
	}
	
	public void wait()
	{
		StartCoroutine(WaitForSpoon());
		
	}
	
	IEnumerator WaitForSpoon()
	{
		yield return new WaitForSeconds(1f);
		// After a one-second delay, the paste sprite is given a sorting order one above the spoon,
		// so it draws on top.
		GameObject.Find ("spoon").GetComponent<tk2dSprite> ().SortingOrder = 6;
		GameObject.Find ("paste").GetComponent<tk2dSprite> ().SortingOrder = 7;
	}
	
	public void wait1()
	{
		StartCoroutine(WaitForSpoon1());
		
	}
	
	IEnumerator WaitForSpoon1()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find ("spoon").GetComponent<tk2dSprite> ().SortingOrder = 6;
		GameObject.Find ("soso").GetComponent<tk2dSprite> ().SortingOrder = 7;
	}
	
	public void indi()
	{
		StartCoroutine(ind());
		
	}
	
	IEnumerator ind()
	{
		
		// The hint goes to the spoon, pauses, and then goes to bowl1, where it starts an endless
		// 0.5-second ping-pong pulse.
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("spoon").transform.position,1f);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("ind").transform.position,1f);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("bowl1").transform.position,1f);
		iTween.ScaleTo (GameObject.Find ("ind"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	
	public void indi2()
	{
		StartCoroutine(ind2());
		
	}
	
	IEnumerator ind2()
	{
		
		
		// Waits two seconds, leads the hint to the spoon, and one second later leads it to bowl2
		// with the same pulse.
		yield return new WaitForSeconds(2f);
		
		
	
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("spoon").transform.position,1f);
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("bowl2").transform.position,1f);
		iTween.ScaleTo (GameObject.Find ("ind"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
