/*
 * Runs a blending step. Each bowlOutOfCamera call empties one named bowl into the jug and adds one
 * to counter. Once counter reaches 6, the JugCap poll started in Start lowers the grinder cap,
 * points ind at btn and enables btn. Blender then raises btncounter, which ends the poll's effect,
 * and starts the grinder sound and animation; waitforNextbtn then locks btn and brings NextBtn in.
 * NextBtn sets level 8 and loads scene index 1, and all sounds share one AudioSource, so a new
 * clip cuts off the last.
 */
using UnityEngine;
using System.Collections;

public class SceneSix : MonoBehaviour
{
    public GameObject[] Ingredients;
    public GameObject[] ingr_InJug;
    public GameObject[] particleArr;
    public AudioClip[] audio;
    AudioSource source;
    /// <summary>
    /// Each entry needs a BoxCollider, since colliderManager switches all of them off for four
    /// seconds and back on.
    /// </summary>
    public GameObject[] colliderarray;
    int btncounter;

    bool flag = true;
    int counter;
    // Use this for initialization
    void Start()
    {
        btncounter = 0;
        _ind();
        source = gameObject.AddComponent<AudioSource>();
        iTween.ScaleTo(GameObject.Find("NextBtn"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        counter = 0;
        InvokeRepeating("JugCap", 1, 1);
    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
            // The "Value" key flips: a stored 1 becomes 2, and anything else, including the
            // default 0, becomes 1.
            if (PlayerPrefs.GetInt("Value", 0) == 1)
            {
                PlayerPrefs.SetInt("Value", 2);
            }
            else PlayerPrefs.SetInt("Value", 1);
        }
    }
    public void bowlOutOfCamera(string Name)
    {
        StartCoroutine(waitToMoveOutOfCamera(Name));
    }
    /// <summary>
    /// The 2-second wait comes before any name check, so the sound, tweens and count all start 2
    /// seconds after the call. Each branch grows its ingr_InJug object and shrinks its Ingredients
    /// object over 10 seconds, and turns on one particle object. Three seconds later it slides the
    /// bowl found by Name to x = -10 over 5 seconds.
    /// </summary>
    IEnumerator waitToMoveOutOfCamera(string Name)
    {
        #region chany
        yield return new WaitForSeconds(2);
        #region First
        if (Name == "ind_bowl_1")
        {
            PlayChannySound();
            iTween.ScaleTo(ingr_InJug[0], new Vector3(0.7f, 0.7f,1f), 10);
            iTween.ScaleTo(Ingredients[0], new Vector2(0, 0), 10);
            particleArr[0].SetActive(true);
            yield return new WaitForSeconds(3);
            iTween.MoveTo(GameObject.Find(Name), new Vector2(-10f, 0f), 5f);
        }
        #endregion
        #region Second
        // From here on each branch also calls colliderManager. Particle indices do not follow bowl
        // order: bowl 2 uses particleArr[5], and bowl n from 3 to 6 uses particleArr[n - 2], so
        // particleArr needs six entries in that order.
        if (Name == "ind_bowl_2")
        {
            PlayChannySound();
            colliderManager();
            
            iTween.ScaleTo(ingr_InJug[1], new Vector3(0.7f, 0.7f,1f), 10);
            iTween.ScaleTo(Ingredients[1], new Vector2(0, 0), 10);
            particleArr[5].SetActive(true);
            yield return new WaitForSeconds(3);
            iTween.MoveTo(GameObject.Find(Name), new Vector2(-10f, 0f), 5f);
        }
        #endregion
        #region third
        if (Name == "ind_bowl_3")
        {
            PlayChannySound();
            colliderManager();
            // Bowls 3, 4 and 6 grow their jug object to full scale, while bowls 1, 2 and 5 stop at
            // 0.7.
            iTween.ScaleTo(ingr_InJug[2], new Vector3(1f, 1f, 1f), 10);
            iTween.ScaleTo(Ingredients[2], new Vector2(0, 0), 10);
            particleArr[1].SetActive(true);
            yield return new WaitForSeconds(3);
            iTween.MoveTo(GameObject.Find(Name), new Vector2(-10f, 0f), 5f);
        }
        #endregion
        #region fourth
        if (Name == "ind_bowl_4")
        {
            PlayChannySound();
            colliderManager();
            iTween.ScaleTo(ingr_InJug[3], new Vector3(1f, 1f, 1f), 10);
            iTween.ScaleTo(Ingredients[3], new Vector2(0, 0), 10);
            particleArr[2].SetActive(true);
            yield return new WaitForSeconds(3);
            iTween.MoveTo(GameObject.Find(Name), new Vector2(-10f, 0f), 5f);
        }
        #endregion
        #region fifth
        if (Name == "ind_bowl_5")
        {
            PlayChannySound();
            colliderManager();
            iTween.ScaleTo(ingr_InJug[4], new Vector3(0.7f, 0.7f,1), 10);
            iTween.ScaleTo(Ingredients[4], new Vector2(0, 0), 10);
            particleArr[3].SetActive(true);
            yield return new WaitForSeconds(3);
            iTween.MoveTo(GameObject.Find(Name), new Vector2(-10f, 0f), 5f);
        }
        #endregion
        #region sixth
        if (Name == "ind_bowl_6")
        {
            PlayChannySound();
            colliderManager();
            iTween.ScaleTo(ingr_InJug[5], new Vector3(1f,1f,1), 10);
            iTween.ScaleTo(Ingredients[5], new Vector2(0, 0), 10);
            particleArr[4].SetActive(true);
            yield return new WaitForSeconds(3);
            iTween.MoveTo(GameObject.Find(Name), new Vector2(-10f, 0f), 5f);
        }
        #endregion
        #endregion
        // Reached for every Name, matching or not, so any call adds one. With a match it lands
        // about 5 seconds after the call (2 + 3).
        counter++;
        print(counter);
    }
    void Blender()
    {

        btncounter++;

        PlaygrinderSound();
        iTween.MoveTo(GameObject.Find("ind"), new Vector2(-10f, 0f), 5f);
        GameObject.Find("animator").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("animator").GetComponent<tk2dSpriteAnimator>().Play();
        StartCoroutine(waitforNextbtn());

    }
    IEnumerator waitforNextbtn()
    {
        // btn's tk2dButton is switched off at once; NextBtn begins its 2-second move to (2.3, 3.3)
        // five seconds later.
        GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(5);
        iTween.MoveTo(GameObject.Find("NextBtn"), new Vector2(2.3f, 3.3f), 2f);
    }

    void NextBtn()
    {
        GameManager.Instance.level = 8;
        Application.LoadLevel(1);
    }
    void JugCap()
    {
        // Stays true on every one-second tick between the sixth count and the first Blender call,
        // so the cap move, the ind move and the button enable repeat each second. ind is placed
        // 0.3 right of and 0.3 below btn.
        if (counter >= 6 && btncounter == 0)
        {
            iTween.MoveTo(GameObject.Find("cap_ grinder"), new Vector2(0.19f, 1), 2);
            iTween.MoveTo(GameObject.Find("ind"), new Vector2(GameObject.Find("btn").transform.position.x + 0.3f, GameObject.Find("btn").transform.position.y - 0.3f), 1);
            GameObject.Find("btn").GetComponent<tk2dButton>().enabled = true;

        }
    }
    public void PlayChannySound()
    {
        source.clip = audio[0];
        source.Play();
    }
    public void PlaygrinderSound()
    {
        source.clip = audio[1];
        source.Play();
        // Together with cut, the grinder clip starts at 0, 1 and 2 seconds, three plays in a row
        // on the shared source.
        StartCoroutine(cut());
    }
    IEnumerator cut()
    {
        yield return new WaitForSeconds(1);
        source.clip = audio[1];
        source.Play();
        yield return new WaitForSeconds(1);
        source.clip = audio[1];
        source.Play();
    }
    public void colliderManager()
    {
        StartCoroutine(collider());
    }
    IEnumerator collider()
    {
        for (int i = 0; i < colliderarray.Length; i++)
        {
            colliderarray[i].GetComponent<BoxCollider>().enabled = false;
        }
        yield return new WaitForSeconds(4);
        for (int i = 0; i < colliderarray.Length; i++)
        {
            colliderarray[i].GetComponent<BoxCollider>().enabled = true;
        }
    }

    public void _ind()
    {
        StartCoroutine(ind());
    }

    /// <summary>
    /// Sends ind toward ind_bowl_1 over 2 seconds, but 1 second into that move a new move to (0,
    /// 3.11) starts. Both steps set the same pulsing scale loop used on NextBtn.
    /// </summary>
    IEnumerator ind()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("ind"), GameObject.Find("ind_bowl_1").transform.position, 2);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("ind"), new Vector2(0.0f,3.11f ), 2);
        iTween.ScaleTo(GameObject.Find("ind"), iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    
    
    }
