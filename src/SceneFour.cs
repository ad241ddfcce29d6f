/*
 * Runs a frying scene. The cook button lights two flame particles and enables the slices'
 * colliders. Once the public counter reaches 3, a timed coroutine fades three puris to full
 * opacity and brings in the picker. Placing then moves the puris to the spoon and on to the plate,
 * which raises a one-shot flag that Update uses to send the picker away and bring in the Next
 * button. Coroutines move a hint object between the button, the plate and the oil.
 */
using UnityEngine;
using System.Collections;

public class SceneFour : MonoBehaviour {

    public GameObject[] sliced;
    public GameObject[] panipuri;
    public GameObject[] panipuriOnSpoon;
    public GameObject[] PanipuriOnPlate;
    public GameObject[] particleCook;
    public AudioClip[] audio;
	private AudioSource source;
	public GameObject ActivateCollider;
    /// <summary>
    /// Raised by panipuriOnPlate and cleared by Update after one pass, so the exit moves are
    /// started only once.
    /// </summary>
    private bool NextbtnFlag;
    public bool flag;
    public int counter;
    /// <summary>
    /// Guards cookBtn so that only its first call has any effect.
    /// </summary>
    private int count;
	// Use this for initialization
	void Start () {
        iTween.MoveTo(GameObject.Find("ind"), new Vector2(GameObject.Find("btn").transform.position.x + 0.3f, GameObject.Find("btn").transform.position.y), 2f);
		source = gameObject.AddComponent<AudioSource>();
        counter = 0;
        count = 0;
        flag = false;
        NextbtnFlag = false;
        iTween.ScaleTo (GameObject.Find ("Next"), iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

	// Update is called once per frame
	void Update () {
        // The counter is reset right after the coroutine starts, so cooking starts once each time
        // the counter reaches 3.
        if(counter >= 3)
        {
            cookingSlices();
            counter = 0;
        }
        if(NextbtnFlag)
        {
			iTween.MoveTo(GameObject.Find ("picker"), new Vector2 (-10,0f), 2f);
            iTween.MoveTo(GameObject.Find("Next"), new Vector2(2.2f, 3.3f), 2f);
            NextbtnFlag = false;
        }
        if (Input.GetKey(KeyCode.Escape))
        {

            Application.LoadLevel(Application.loadedLevel - 1);
			// 1 becomes 2, and any other stored value, including the default 0, becomes 1.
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
	void nextScene()
	{

		GameManager.Instance.level = 6;
		Application.LoadLevel (1);

	}
    void cookBtn()
    {
        

        if(count == 0)
        {
            iTween.MoveTo(GameObject.Find("ind"), new Vector2(-8f, 0f), 2f);
            StartCoroutine(waitToFlame());
            // The slice colliders are enabled only once cooking starts. Every entry needs a
            // BoxCollider.
            for(int i=0;i<sliced.Length;i++)
            {
                sliced[i].GetComponent<BoxCollider>().enabled = true;
            }
            count++;
        }
        
    }
    IEnumerator waitToFlame()
    {
        // Starts the hint path, lights the first flame after one second, and lights the second
        // flame three seconds after that.
        _ind();
        yield return new WaitForSeconds(1f);
        particleCook[0].SetActive(true);
        yield return new WaitForSeconds(3f);
        particleCook[1].SetActive(true);
    }

    

    public void cookingSlices()
    {
        StartCoroutine(waitForCookingSlice());
    }

	IEnumerator waitForCookingSlice()
	{
        PlaycookSound();
        // Timeline from the call: sounds play at 0 s and 5 s. The puri alpha is 0.6 at 5 s, 0.7 at
        // 7 s and 0.8 at 9 s, and the slices reach 0.9 at 11 s. At 13 s the puris reach full
        // alpha, the picker moves in and the plate sprite turns transparent, and steer starts at
        // 16 s.
        yield return new WaitForSeconds(5f);
        // Only indexes 0 to 2 are touched, so each array needs at least three entries.
        for(int i=0;i<3;i++)
        {
            panipuri[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
        }
        PlaycookSound();
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < 3; i++)
        {
            panipuri[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
        }
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < 3; i++)
        {
            panipuri[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.8f);
        }
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < 3; i++)
        {
            sliced[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.9f);
            panipuri[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.8f);
        }
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < 3; i++)
        {
            panipuri[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        iTween.MoveTo(GameObject.Find("picker"), new Vector2(1f, 2f), 2f);
        GameObject.Find("plat").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(3f);
        StartCoroutine(steer());


    }
    public void placePanipuri()
    {
        for(int i=0;i<3;i++)
        {
            panipuriOnSpoon[i].SetActive(true);
            panipuri[i].SetActive(false);
            sliced[i].SetActive(false);
            flag = true;
        }
        
        iTween.MoveTo(GameObject.Find("ind"),new Vector2(-8f,0f),2f);
    }
    public void panipuriOnPlate()
    {
        for(int i=0;i<3;i++)
        {
            panipuriOnSpoon[i].SetActive(false);
            panipuri[i].SetActive(false);
            sliced[i].SetActive(false);
            PanipuriOnPlate[i].SetActive(true);
        }
        // Update consumes this flag on the next frame to send the picker away and show Next.
        NextbtnFlag = true;
    }

	public void PlaycookSound()
	{
		source.clip = audio[0];
		source.Play();
	}

	public void PlaySliceSound()
	{
		source.clip = audio[1];
		source.Play();
	}

    public void _ind()
    {
        StartCoroutine(ind());

    }

    IEnumerator ind()
    {
        yield return new WaitForSeconds(0.5f);
        // After 0.5 s the hint goes to the plate, and 0.5 s later it is redirected toward the oil,
        // pulsing both times.
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("plat").transform.position, 1f);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0f), 
            "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("oil").transform.position, 1f);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0f), 
            "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    IEnumerator steer()
    {
        // Waits 2 s and points the hint at (1, 2), where the picker was sent, then after another 2
        // s returns the hint to the oil.
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("ind"), new Vector2(1f, 2f), 1f);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("oil").transform.position, 1f);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0f), 
            "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


	public void colliderFunc()
	{
		StartCoroutine(collider_wait());

	}

	IEnumerator collider_wait()
	{
		// ActivateCollider is switched on one second after colliderFunc is called.
		yield return new WaitForSeconds(1f) ;
		ActivateCollider.SetActive (true);
	}
}
