/*
 * Runs an ingredient scene in which three button handlers each reveal the next object in their
 * array and shrink their button, while Update reacts once six presses have been made in total.
 * Each button's float counter is both its target scale and its press gate, which allows six
 * presses per button. Escape loads the previous build index and flips a stored PlayerPrefs value,
 * and coroutines move a hint object and adjust the spoon's sorting order.
 */
using UnityEngine;
using System.Collections;

public class SceneEight_partial : MonoBehaviour {
	public GameObject[] sos;
	public GameObject[] paste;
	public GameObject[] pani;
	public GameObject[] pasteAndSos;
	private int NextCounter;
	private int pasteCountereLoop;
	private int paniCountereLoop;
	private int sosCountereLoop;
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
		// Any mix of six presses brings in the Next button, sends bowl1 off screen and hides the
		// second combined sprite. This reruns every frame while the total stays at 6.
		if (NextCounter == 6) {
			
			iTween.MoveTo (GameObject.Find ("Next"), new Vector2 (2.3f, 3.3f), 2f);
			iTween.MoveTo (GameObject.Find ("bowl1"), new Vector2 (-10f, -0.13f), 2f);
			pasteAndSos [1].GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		
		if (pCounter == 6) {
			
			print (pCounter + "LLLL");
			iTween.MoveTo (GameObject.Find ("bowl1"), new Vector2 (-10f, -0.13f), 2f);
			pasteAndSos [1].GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			
		}
		
		if (Input.GetKey(KeyCode.Escape))
		{
			
			Application.LoadLevel (Application.loadedLevel-1);
			// Toggles the stored value: 1 becomes 2, while 0, 2 or any other value becomes 1.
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
	public void pasteButton() {
		
		// After five presses the counter is 0.834 - 0.833 = 0.001, so a sixth press still passes
		// and fills index 5. A seventh press is refused.
		if (pasteCounter > 0f) {
			
			iTween.ScaleTo (GameObject.Find ("pastebtn"), new Vector2 (pasteCounter, pasteCounter), 1f);
			paste [pasteCountereLoop].SetActive (true);
			pasteCounter -= 0.1666f;
			pasteCountereLoop++;
			NextCounter ++;
			pCounter ++;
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
		
		GameManager.Instance.level = 11;
		Application.LoadLevel (1);
		
	}
	
	public void wait()
	{
		StartCoroutine(WaitForSpoon());
		
	}
	
	IEnumerator WaitForSpoon()
	{
		yield return new WaitForSeconds(1f);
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
		// Draws the soso sprite above the spoon one second after wait1 is called.
		GameObject.Find ("soso").GetComponent<tk2dSprite> ().SortingOrder = 7;
	}
	
	public void indi()
	{
		StartCoroutine(ind());
		
	}
	
	IEnumerator ind()
	{
		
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
		
		
		// Waits two seconds, then moves the hint to the spoon. Nothing follows the final
		// one-second wait.
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("spoon").transform.position,1f);
		yield return new WaitForSeconds(1f);
		
		
		
	
	}
}
