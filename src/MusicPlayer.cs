/*
 * Cycles through ten clips on one AudioSource and shows each track's title on the MusicText
 * object. Update drives everything: keys change TrackNumber, the matching branch plays its clip
 * once, and when nothing is playing the number advances, wrapping from 11 to 0 and from 0 to 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicPlayer : MonoBehaviour {

	public AudioClip Music1;
	public AudioClip Music2;
	public AudioClip Music3;
	public AudioClip Music4;
	public AudioClip Music5;
	public AudioClip Music6;
	public AudioClip Music7;
	public AudioClip Music8;
	public AudioClip Music9;
	public AudioClip Music10;
	/// <summary>
	/// A value of -2 disables both stepping back and automatic advance.
	/// </summary>
	public float TrackNumber;
	/// <summary>
	/// Set once the current track's clip has started, so its branch below fires once per track and
	/// not on every frame.
	/// </summary>
	public bool Check;
	public GameObject incarT;

	/// <summary>
	/// Blocks automatic advance after U until the chosen track starts.
	/// </summary>
	public bool Stop;

	void Start ()
	{
		incarT = GameObject.Find ("MusicText");
	}

	void Update ()
	{

		if (Input.GetKeyDown (KeyCode.I))
		{
			gameObject.GetComponent<AudioSource>().Stop();
				
		}
		if (Input.GetKeyDown (KeyCode.U) && TrackNumber !=-2)
	    {
			TrackNumber -= 1;
			gameObject.GetComponent<AudioSource>().Stop();
			Stop = true;
			Check = false;
		}


		if (TrackNumber == 1 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music1);
			incarT.GetComponent<Text>().text = ("Valesco - Cloud 9");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 2 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music2);
			incarT.GetComponent<Text>().text = ("Heatstroke");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 3 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music3);
			incarT.GetComponent<Text>().text = ("Slow Drift");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 4 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music4);
			incarT.GetComponent<Text>().text = ("Shoot For The Stars");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 5 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music5);
			incarT.GetComponent<Text>().text = ("Something New");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 6 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music6);
			incarT.GetComponent<Text>().text = ("From The Dust");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 7 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music7);
			incarT.GetComponent<Text>().text = ("Overdrive");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 8 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music8);
			incarT.GetComponent<Text>().text = ("Prismatic");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 9 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music9);
			incarT.GetComponent<Text>().text = ("Lose Heart");
			Check = true;
			Stop = false;
		}
		if (TrackNumber == 10 && Check == false)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(Music10);
			incarT.GetComponent<Text>().text = ("Ghost'n'Ghost - Melancholy");
			Check = true;
			Stop = false;
		}
		// From track 1, U gives 0, which wraps here to 10; Stop keeps it from advancing, so track
		// 10 plays on the next frame.
		if (TrackNumber != -2 && TrackNumber <= 0)
		{
			TrackNumber = 10;
		}
		if (TrackNumber >= 11)
		{
			TrackNumber = 0;
		}
		// When track 10 finishes, this sets 11; on the next frame 11 wraps to 0 and this check
		// moves it to 1.
		if (gameObject.GetComponent<AudioSource>().isPlaying == false && TrackNumber !=-2 && Stop == false)
		{
			TrackNumber +=1;
			Check = false;
	    }
		

	}

}
