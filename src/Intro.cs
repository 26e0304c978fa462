/*
 * Fades a RawImage in, steps it through fifteen frame textures and a final texture, fades it out
 * and then loads scene index 1. Start launches StartFade, which relaunches itself each pass until
 * Fade reaches 1 and then hands off to IntroAnimation, which starts FinishFade and the scene load.
 * Fade is the alpha value that both fade coroutines read and change.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Intro : MonoBehaviour {


	public float AnimationState = 0;
	/// <summary>
	/// Alpha applied to the RawImage; it rises from 0 during the fade-in and falls during the
	/// fade-out.
	/// </summary>
	public float Fade = 0;
	public Texture2D MainAFS;

	public Texture2D AFS1;
	public Texture2D AFS2;
	public Texture2D AFS3;
	public Texture2D AFS4;
	public Texture2D AFS5;
	public Texture2D AFS6;
	public Texture2D AFS7;
	public Texture2D AFS8;
	public Texture2D AFS9;
	public Texture2D AFS10;
	public Texture2D AFS11;
	public Texture2D AFS12;
	public Texture2D AFS13;
	public Texture2D AFS14;
	public Texture2D AFS15;
	
	void Start ()
	{
		StartCoroutine(StartFade());
	}

	IEnumerator StartFade ()
	{


		// Only true on the first pass, since every pass adds to Fade, so the two-second wait and
		// the AFG animation happen once.
		if (Fade == 0) {

			yield return new WaitForSeconds(2);

			gameObject.GetComponent<Animation>().Play("AFG");
		
		}
		gameObject.GetComponent<RawImage>().color = new Color(255, 255, 255, Fade);

		Fade += 0.04f;
		yield return new WaitForSeconds (0);

		// Each pass starts a fresh coroutine instead of looping; from 0 in steps of 0.04 this
		// takes about 25 passes, each waiting at least one frame.
		if (Fade < 1)
		{
			StartCoroutine(StartFade());

		}
		else 
		{
			StartCoroutine(IntroAnimation());
		}

	}

	IEnumerator FinishFade ()
	{

		
		gameObject.GetComponent<RawImage>().color = new Color(255, 255, 255, Fade);

		Fade -= 0.02f;
		yield return new WaitForSeconds (0);

		// Steps of 0.02 take about 50 passes to go from 1 down to 0; nothing else runs after the
		// fade ends.
		if (Fade > 0)
		{
			StartCoroutine(FinishFade());
		
		}
		
	}

	IEnumerator IntroAnimation ()
	{
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS1;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS2;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS3;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS4;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS5;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS6;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS7;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS8;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS9;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS10;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS11;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS12;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS13;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS14;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = AFS15;
		yield return new WaitForSeconds (0.1f);
		gameObject.GetComponent<RawImage>().texture = MainAFS;
		yield return new WaitForSeconds (1);
		// The fade-out runs alongside this coroutine, so the load below starts one second later
		// whether or not the fade has ended.
		StartCoroutine(FinishFade());
		yield return new WaitForSeconds (1);
		Application.LoadLevelAsync(1);


	}



	
}
