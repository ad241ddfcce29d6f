/*
 * Runs a loading scene. On load it prepares ads through Mediation, fades in two sprites, pulses
 * five objects in a staggered loop and plays a click once a second. After three seconds it picks
 * the next scene from GameManager.Instance.level. Unity runs Awake before any Start, so consent is
 * loaded and a banner requested before the interstitial is requested or the banner shown.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class LoadingScreen : MonoBehaviour
{
	void Awake()
	{
		Mediation.Instance.LoadConsent();
		Mediation.Instance.RequestBanner();
	}

	void Start()
	{
		// The interstitial requested here is shown by waitToLoad no sooner than three seconds
		// later.
		Mediation.Instance.RequestInterstitial();
		Mediation.Instance.ShowBanner();
		GameObject.Find("hey").GetComponent<SpriteRenderer>().DOFade(1, 1);
		GameObject.Find("loading_text").GetComponent<SpriteRenderer>().DOFade(1, 2).SetDelay(0);
		StartCoroutine(adJump());
		StartCoroutine(waitToLoad());
		StartCoroutine(sound());
		
	}

	IEnumerator adJump()
	{
		yield return new WaitForSeconds(0);
		// Each object grows to 1.1 and back forever (Yoyo, -1 loops); delays rise by 0.2 s from 1
		// s to 1.8 s, so the five pulse one after another.
		GameObject.Find("k").transform.DOScale(new Vector2(1.1f, 1.1f), .5f).SetEase(Ease.OutBack).SetDelay(1).SetLoops(-1, LoopType.Yoyo);
		GameObject.Find("i").transform.DOScale(new Vector2(1.1f, 1.1f), .5f).SetEase(Ease.OutBack).SetDelay(1.2f).SetLoops(-1, LoopType.Yoyo);
		GameObject.Find("dd").transform.DOScale(new Vector2(1.1f, 1.1f), .5f).SetEase(Ease.OutBack).SetDelay(1.4f).SetLoops(-1, LoopType.Yoyo);
		GameObject.Find("d").transform.DOScale(new Vector2(1.1f, 1.1f), .5f).SetEase(Ease.OutBack).SetDelay(1.6f).SetLoops(-1, LoopType.Yoyo);
		GameObject.Find("o").transform.DOScale(new Vector2(1.1f, 1.1f), .5f).SetEase(Ease.OutBack).SetDelay(1.8f).SetLoops(-1, LoopType.Yoyo);
		
		
		
		
	}

	IEnumerator sound()
	{
		yield return new WaitForSeconds(.5f);
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(.5f);
		// Restarting itself gives one click per second for as long as this component runs.
		StartCoroutine(sound());
	}
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator waitToLoad()
	{
		yield return new WaitForSeconds(3);
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first run shows the ad; the flag
		// then flips 0, 1, 0, showing it on every other pass. A stored value other than 0 or 1
		// matches neither branch and stays unchanged.
		if (PlayerPrefs.GetInt("ads") == 0)
		{
			Mediation.Instance.ShowInterstitial();
			PlayerPrefs.SetInt("ads", 1);
		}
		else if (PlayerPrefs.GetInt("ads") == 1)
		{
			PlayerPrefs.SetInt("ads", 0);
		}
				
		// Level is read afresh for each test. Levels 0 and 1 load MainMenu at once; levels 2 to 9
		// wait one more second and load Scene(level minus one), e.g. level 4 loads Scene3, while
		// 10 and 11 load the names written below.
		if (GameManager.Instance.level == 0)
		{
			
			Application.LoadLevel("MainMenu");
			
		}
		if (GameManager.Instance.level == 1)
		{
			Application.LoadLevel("MainMenu");
		}
		if (GameManager.Instance.level == 2)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene1");
		}
		if (GameManager.Instance.level == 3)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene2");
		}
		if (GameManager.Instance.level == 4)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene3");
		}
		if (GameManager.Instance.level == 5)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene4");
		}
		if (GameManager.Instance.level == 6)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene5");
		}
		if (GameManager.Instance.level == 7)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene6");
		}

		if (GameManager.Instance.level == 8)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene7");
		}

		if (GameManager.Instance.level == 9)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene8");
		}

		if (GameManager.Instance.level == 10)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scen8(partial)");
		}

		if (GameManager.Instance.level == 11)
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene9");
		}
		
		
		// With a level outside 0 to 11, no scene loads and the coroutine ends after this wait.
		yield return new WaitForSeconds(1);
		
	} 
	
}
