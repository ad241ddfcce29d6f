/*
 * Drives a slicing step: each SlicedPlacement call plays the cut sound and, through waitForSlicer,
 * shows the slice pieces whose Term flags are set and returns the cutter. On the third finished
 * run, Sliced[3] fades out and pieces 0 to 2 slide left. Update then moves nextbtn into place, and
 * NextScene sets level 5 and loads scene index 1.
 */
using UnityEngine;
using System.Collections;


public class SceneThree : MonoBehaviour
{
    /// <summary>
    /// Counts finished waitForSlicer runs; a value of 3 or more triggers the final sequence.
    /// </summary>
    public int slicerCounter;
   public GameObject[] Sliced;
    /// <summary>
    /// Read one second into each waitForSlicer run, so a flag must be set by then for its piece to
    /// show.
    /// </summary>
    public bool firstTerm ;
    public bool secondTerm;
    public bool thirdTerm;
    public GameObject nextbtn;
    /// <summary>
    /// Once true, Update issues the nextbtn move again on every frame.
    /// </summary>
    bool sceneThreeNextbtn;

    public AudioClip[] audio;
    AudioSource source;

    // Use this for initialization
    void Start()
    {
        _ind();
        source = gameObject.AddComponent<AudioSource>();
        slicerCounter = 0;
        sceneThreeNextbtn = false;
        iTween.ScaleTo(nextbtn, iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {
        if (sceneThreeNextbtn)
        {
            iTween.MoveTo(nextbtn, new Vector2(2.3f, 3.2f), 3f);
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
            // A stored 1 becomes 2; anything else, including the default 0, becomes 1.
            if (PlayerPrefs.GetInt("Value", 0) == 1)
            {
                PlayerPrefs.SetInt("Value", 2);
            }
            else PlayerPrefs.SetInt("Value", 1);
        }
    }
    IEnumerator waitForSlicer()
    {       
        yield return new WaitForSeconds(1);
        if(firstTerm)
        Sliced[0].SetActive(true);
        if(secondTerm)
        Sliced[1].SetActive(true);
        if(thirdTerm)
        Sliced[2].SetActive(true);
        yield return new WaitForSeconds(1);
            // The cutter returns to (1.877, -0.379) 2 seconds after the call, and only then is the
            // slice counted.
            iTween.MoveTo(GameObject.Find("cutter"),new Vector2(1.877f,-0.379f), 1);
           slicerCounter ++;

       // Any run that finds the count at 3 or more replays the fade and slide-back, and Sliced
       // needs four entries with a tk2dSprite on the fourth. Alpha steps 0.8, 0.6, 0.4, 0.2, 0 at
       // 0.2-second intervals, then the three pieces land 0.2 apart from x = -1.6 to -1.2, each
       // with a sound.
       if(slicerCounter >= 3)
       {
           yield return new WaitForSeconds(2);
           Sliced[3].GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.8f);
           yield return new WaitForSeconds(0.2f);
           Sliced[3].GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.6f);
           yield return new WaitForSeconds(0.2f);
           Sliced[3].GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.4f);
           yield return new WaitForSeconds(0.2f);
           Sliced[3].GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.2f);
           yield return new WaitForSeconds(0.2f);
           Sliced[3].GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
           yield return new WaitForSeconds(1);
           iTween.MoveTo(Sliced[0],new Vector2(-1.6f,-0.6f),0.5f);
           PlayslicebackSound();
           yield return new WaitForSeconds(0.2f);
           iTween.MoveTo(Sliced[1],new Vector2(-1.4f,-0.6f),0.5f);
           PlayslicebackSound();
           yield return new WaitForSeconds(0.2f);
           iTween.MoveTo(Sliced[2],new Vector2(-1.2f,-0.6f),0.5f);
           PlayslicebackSound();
           sceneThreeNextbtn = true;

       } 
    }
    public void SlicedPlacement()
    {      
        StartCoroutine(waitForSlicer());  

            PlaycutSound();
    }
    public void NextScene()
    {
        GameManager.Instance.level = 5;
        Application.LoadLevel(1);
    }
    public void PlayslicebackSound()
    {
        source.clip = audio[1];
        source.Play();

        
    }
    public void PlaycutSound()
    {
        StartCoroutine(cut());
        
    }
    /// <summary>
    /// Plays clip 0 twice, the restart 0.4 seconds after the first play. PlayslicebackSound uses
    /// clip 1, so audio needs two clips.
    /// </summary>
    IEnumerator cut()
    {
        source.clip = audio[0];
        source.Play();
        yield return new WaitForSeconds(0.4f);
        
        source.clip = audio[0];
        source.Play();
        
    }
    public void _ind()
    {
        StartCoroutine(ind());
    }

    IEnumerator ind()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("cutter").transform.position, 2);
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("board").transform.position, 2);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    public void coll()
    {
        StartCoroutine(col());
    }

    /// <summary>
    /// The cutter's collider is off for 4 seconds, then on again.
    /// </summary>
    IEnumerator col()
    {
        GameObject.Find("cutter").GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(4);
        GameObject.Find("cutter").GetComponent<BoxCollider>().enabled = true;
    }
}
