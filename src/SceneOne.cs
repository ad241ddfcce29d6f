using UnityEngine;
using System.Collections;

/// <summary>
/// Dough scene. Flour, water, salt and suji are dragged into the bowl (Drag1), then the steer or
/// the mixing machine kneads. particles is indexed 0 flour, 1 water, 2 salt, 3 suji.
/// </summary>
public class SceneOne : MonoBehaviour {

	public GameObject[] particles;
	public GameObject[] steerAndLayer;
	public GameObject[] colliderarray;
	private int counter;
	private string[] items = { "flour", "water", "salt", "suji" };

	public void DragManager(string Name)
	{
		StartCoroutine(waitToMoveOutOfCamera(Name));
	}

	IEnumerator waitToMoveOutOfCamera(string Name)
	{
		// The item leaves once its pour has run, and its pour effect goes off with it.
		yield return new WaitForSeconds(3f);
		particles[System.Array.IndexOf(items, Name)].SetActive(false);
		iTween.MoveTo(GameObject.Find(Name),new Vector2(-10f,0f),5f);
		counter++;
		// With the last ingredient in, the pointer shows that the steer comes next.
		if(counter == items.Length)
		{
			iTween.MoveTo(GameObject.Find("ind"),GameObject.Find("steer").transform.position,2f);
			iTween.ScaleTo (GameObject.Find ("ind"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
	}

	public void colliderManager()
	{
		StartCoroutine(collider());
	}

	IEnumerator collider()
	{
		// No second item can be picked up while one pours.
		for (int i = 0; i < colliderarray.Length; i++) {
			colliderarray[i].GetComponent<BoxCollider>().enabled = false;
		}
		yield return new WaitForSeconds(3f);
		for (int j = 0; j < colliderarray.Length; j++) {
			colliderarray[j].GetComponent<BoxCollider>().enabled = true;
		}
	}

	public void disable_layer()
	{
		// The kneading animation on object "1" stands in place of the layers.
		for(int i=0;i<steerAndLayer.Length;i++)
		{
			steerAndLayer[i].SetActive(false);
		}
	}

	public void outofcameraSteer()
	{
		StartCoroutine(steerOut());
	}

	IEnumerator steerOut()
	{
		// The kneading runs for 5 seconds, then both stirrers leave and Next comes in.
		yield return new WaitForSeconds(5f);
		iTween.MoveTo(GameObject.Find("steer"),new Vector2(-10f,0f),3f);
		iTween.MoveTo(GameObject.Find("machine"),new Vector2(-10f,0f),3f);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Next"),new Vector2(2.3f,3.3f),2f);
	}

	void NextBtn() {
		GameManager.Instance.level = 3;
		Application.LoadLevel (1);
	}
}
