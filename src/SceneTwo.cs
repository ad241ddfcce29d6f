/*
 * Plays out a rolling step through timed iTween moves. Start runs the ind guide and pulses
 * nextbtn; roll parks the roller and moves the guide to it; afterRollerBread grows the final ball
 * and later shows nextbtn. NextBtn sets level 4 and loads scene index 1.
 */
using UnityEngine;
using System.Collections;




/// <summary>
/// Rolling scene. The indicator leads from bowl to board, and roller_ind brings in the roller.
/// </summary>
public class SceneTwo : MonoBehaviour {
    public GameObject nextbtn;
	// Use this for initialization
    void Start()
    {
        indicator();
        iTween.ScaleTo(nextbtn, iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
	
	// Update is called once per frame
	void Update () 
	{

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
            if (PlayerPrefs.GetInt("Value", 0) == 1)
            {
                PlayerPrefs.SetInt("Value", 2);
            }
            else PlayerPrefs.SetInt("Value", 1);
        }

	
	}
    
	void ballFunction()
	{	
		iTween.MoveTo(GameObject.Find("fball-1"),iTween.Hash("x",3f,"y",3f,"time",2f));
	}

   void NextBtn()
   {
        GameManager.Instance.level = 4;
        Application.LoadLevel(1);
   }
   public void afterRollerBread()
   {
       // Only x and y are tweened, to 1 over 30 seconds, so the growth is still running when
       // nextbtn appears at 10 seconds and the roller leaves at 12.
       iTween.ScaleTo(GameObject.Find("fballfinal"), iTween.Hash("x", 1, "y", 1, "time", 30f));
        StartCoroutine(waitForNextbtn());
   }
   IEnumerator waitForNextbtn()
   {
        yield return new WaitForSeconds(10);
        nextbtn.SetActive(true);
    yield return new WaitForSeconds(2);
    iTween.MoveTo(GameObject.Find("roller"), new Vector2(-10f, 0f), 3f);
   }

    public void indicator()
    {
        StartCoroutine(ind());
    }

    /// <summary>
    /// The second move starts as the first one ends, 2 seconds later, so ind reaches the bowl
    /// before heading to the board.
    /// </summary>
    IEnumerator ind()
    {
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("bowl").transform.position, 2);
        yield return new WaitForSeconds(2);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("board").transform.position, 2);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    public void roller_ind()
    {
        StartCoroutine(roll());
    }

    /// <summary>
    /// The roller lands at (0.08, -2.0), and the three fball colliders are switched off 1.5 seconds
    /// after the call; nothing in this class turns them back on. ind then reaches the roller at 3.5
    /// seconds and the board at 4.5, pulsing slightly larger (1.1) than it does from Start.
    /// </summary>
    IEnumerator roll()
    {
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(GameObject.Find("roller"), new Vector2(0.08f, -2.0f), 1);
        GameObject.Find("fball-1").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("fball-2").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("fball-3").GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(2);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("roller").transform.position, 1);
        yield return new WaitForSeconds(1);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("board").transform.position, 1);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.1f, 1.1f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }



    

}
