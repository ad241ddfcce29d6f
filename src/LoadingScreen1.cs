/*
 * Plays the same loading animation as LoadingScreen, with two sprite fades, five staggered looping
 * pulses and a click every second, but makes no ad calls. After four seconds it loads MainMenu
 * when GameManager.Instance.level is 0.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class LoadingScreen1 : MonoBehaviour
{
	void Start()
	{
	
		GameObject.Find("hey").GetComponent<SpriteRenderer>().DOFade(1, 1);
		GameObject.Find("loading_text").GetComponent<SpriteRenderer>().DOFade(1, 2).SetDelay(0);
		StartCoroutine(adJump());
		StartCoroutine(waitToLoad());
		StartCoroutine(sound());
		
	}

	IEnumerator adJump()
	{
		yield return new WaitForSeconds(0);
		// Delays step by 0.2 s from 1 s, so the five endless 1.1× yoyo pulses run in sequence.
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
		// The coroutine restarts itself, repeating the one-second click cycle.
		StartCoroutine(sound());
	}
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator waitToLoad()
	{
		yield return new WaitForSeconds(4);
		
				
		// Any other level leaves this scene showing, and the coroutine ends without loading
		// anything.
		if (GameManager.Instance.level == 0)
		{
			
			Application.LoadLevel("MainMenu");
			
		}
	}
	
}
