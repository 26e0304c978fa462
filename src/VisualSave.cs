/*
 * Stores each car's cosmetic choices in PlayerPrefs and replays them later. Save writes one
 * '#'-joined record of the four part flags plus ColorNumber under a key made of the car number
 * plus a part offset (0, or 0.1 to 0.4). Load is a coroutine that restarts itself and steps Car
 * through the keys 1, 2, 3, 1.1, 2.1 and so on up to 3.4. At each step it points CCM.CN at the
 * matching car, parses any stored record and calls the matching VisualTuning method. When the walk
 * ends, CN returns to 1, CCM.SetCars runs and VisualTuning.Save is set back to true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VisualSave : MonoBehaviour {
	/// <summary>
	/// When set, Start wipes every PlayerPrefs key, not only the ones this class writes.
	/// </summary>
	public bool Restart;
	/// <summary>
	/// Whole car number part of the save key; Save adds a part offset to it and afterwards resets
	/// it from CCM.CN.
	/// </summary>
	public float CarNumber;
	/// <summary>
	/// Written as the last record field; Load compares its text with "1", "2" and so on, so only
	/// whole values select a style.
	/// </summary>
	public float ColorNumber;

	/// <summary>
	/// These flags choose the key offset in Save and are written as "True" or "False" in the order
	/// skin, wheel, interior, type.
	/// </summary>
	public bool isWheel;
	public bool isSkin;
	public bool isInteriror;
	public bool isType;

	/// <summary>
	/// Last record read by Load and its '#'-separated fields, indexes 0 to 4.
	/// </summary>
	string result;
	string[]splitresult;

    void Start () {
		if (Restart==true)
		{
			PlayerPrefs.DeleteAll();
		}
	}

	/// <summary>
	/// The branches are separate ifs, so wheel-without-type and interior can both fire in one call
	/// and write two keys. For example, CarNumber 2 with only isWheel set gives key "2.1" and the
	/// value "False#True#False#False#" followed by ColorNumber. Each branch resets CarNumber from
	/// CCM.CN, so a later branch adds its offset to the car number rather than to the previous key.
	/// </summary>
	public void Save ()
	{
		if (isWheel==true && isType==false) 
		{
			CarNumber = CarNumber+0.1f;
			PlayerPrefs.SetString (CarNumber.ToString (), isSkin.ToString ()+"#" + isWheel.ToString ()+"#" + isInteriror.ToString ()+"#" + isType.ToString ()+"#"+ColorNumber.ToString());
			Debug.Log (CarNumber.ToString ()+PlayerPrefs.GetString (CarNumber.ToString ()));
			CarNumber = this.gameObject.GetComponent<CCM> ().CN;
		}
		if (isInteriror==true)
		{
			CarNumber = CarNumber+0.2f;
			PlayerPrefs.SetString (CarNumber.ToString (), isSkin.ToString ()+"#" + isWheel.ToString ()+"#" + isInteriror.ToString ()+"#" + isType.ToString ()+"#"+ColorNumber.ToString());
			Debug.Log (CarNumber.ToString ()+PlayerPrefs.GetString (CarNumber.ToString ()));
			CarNumber = this.gameObject.GetComponent<CCM> ().CN;
		}
		if (isType==true && isWheel==false) 
		{
			CarNumber = CarNumber+0.3f;
			PlayerPrefs.SetString (CarNumber.ToString (), isSkin.ToString ()+"#" + isWheel.ToString ()+"#" + isInteriror.ToString ()+"#" + isType.ToString ()+"#"+ColorNumber.ToString());
			Debug.Log (CarNumber.ToString ()+PlayerPrefs.GetString (CarNumber.ToString ()));
			CarNumber = this.gameObject.GetComponent<CCM> ().CN;
		}
		if (isType==true && isWheel==true) 
		{
			CarNumber = CarNumber+0.4f;
			PlayerPrefs.SetString (CarNumber.ToString (), isSkin.ToString ()+"#" + isWheel.ToString ()+"#" + isInteriror.ToString ()+"#" + isType.ToString ()+"#"+ColorNumber.ToString());
			Debug.Log (CarNumber.ToString ()+PlayerPrefs.GetString (CarNumber.ToString ()));
			CarNumber = this.gameObject.GetComponent<CCM> ().CN;
		}
		// Offset 0 stores the record under the bare car number, e.g. "3". Load reads it as a skin
		// record when isSkin is true, and as a colour with Colour 1 otherwise.
		if (isWheel==false && isInteriror==false && isType==false) 
		{
			PlayerPrefs.SetString (CarNumber.ToString (), isSkin.ToString ()+"#" + isWheel.ToString ()+"#" + isInteriror.ToString ()+"#" + isType.ToString ()+"#"+ColorNumber.ToString());
			Debug.Log (CarNumber.ToString ()+PlayerPrefs.GetString (CarNumber.ToString ()));
			CarNumber = this.gameObject.GetComponent<CCM> ().CN;
		}
	}

	/// <summary>
	/// Car is the current key in Load's walk and starts at 0. It is only ever assigned literals, so
	/// the == tests against literals are exact. Neither Car nor Finish is reset, so a later Load
	/// call starts at 3.4, matches no step, re-reads key "3.4" and stops.
	/// </summary>
	float Car;
	bool Finish;

    public IEnumerator Load ()
	{
		// Blocks run from the .4 row down to the whole numbers, and inside each else the 2.x test
		// comes before 1.x. That way a value changed by one test is never matched again further
		// down: 1.4 becomes 2.4 and stops there, whereas testing 1.4 first would carry it on to
		// 3.4 in the same call. A 3.x value wraps to 1 of the next row, e.g. 3.3 becomes 1.4.
		if (Car==3.3f) 
		{
			Car = 1.4f;
			this.gameObject.GetComponent<CCM> ().CN = 1;
		} 
		else 
		{
			if (Car==2.4f) 
			{
				Car = 3.4f;
				this.gameObject.GetComponent<CCM> ().CN = 3;
				// 3.4 is the last key in the walk; its record is still applied below before the
				// walk stops.
				Finish = true;
			}
			if (Car==1.4f) 
			{
				Car = 2.4f;
				this.gameObject.GetComponent<CCM> ().CN = 2;
			}
		}
		if (Car==3.2f) 
		{
			Car = 1.3f;
			this.gameObject.GetComponent<CCM> ().CN = 1;
		} 
		else 
		{
			if (Car==2.3f) 
			{
				Car = 3.3f;
				this.gameObject.GetComponent<CCM> ().CN = 3;
			}
			if (Car==1.3f) 
			{
				Car = 2.3f;
				this.gameObject.GetComponent<CCM> ().CN = 2;
			}
		}
		if (Car==3.1f) 
		{
			Car = 1.2f;
			this.gameObject.GetComponent<CCM> ().CN = 1;
		} 
		else 
		{
			if (Car==2.2f) 
			{
				Car = 3.2f;
				this.gameObject.GetComponent<CCM> ().CN = 3;
			}
			if (Car==1.2f) 
			{
				Car = 2.2f;
				this.gameObject.GetComponent<CCM> ().CN = 2;
			}
		}
		if (Car==3f) 
		{
			Car = 1.1f;
			this.gameObject.GetComponent<CCM> ().CN = 1;
		} 
		else 
		{
			if (Car==2.1f) 
			{
				Car = 3.1f;
				this.gameObject.GetComponent<CCM> ().CN = 3;
			}
			if (Car==1.1f) 
			{
				Car = 2.1f;
				this.gameObject.GetComponent<CCM> ().CN = 2;
			}
		}
		// Car is 0 only on the first call; CN takes Car directly here because Car is already a
		// whole car number.
		if (Car==0) 
		{
			Car = 1f;
			this.gameObject.GetComponent<CCM> ().CN = Car;
		} 
		else 
		{
			if (Car==2f) 
			{
				Car = 3f;
				this.gameObject.GetComponent<CCM> ().CN = Car;
			}
			if (Car==1f) 
			{
				Car = 2f;
				this.gameObject.GetComponent<CCM> ().CN = Car;
			}
		}
		
		// Pauses after CN has been changed and before the stored record is applied.
		yield return new WaitForSeconds(0.01f);

		// A missing key reads as an empty string, so a step with no record applies nothing and
		// only advances.
		if (PlayerPrefs.GetString (Car.ToString ()) != string.Empty) 
		{	
			result = PlayerPrefs.GetString (Car.ToString ());
			splitresult = result.Split ('#');
			// Cleared before each replay and set back only when the walk finishes.
			this.gameObject.GetComponent<VisualTuning> ().Save = false;
			Debug.Log (Car.ToString () + PlayerPrefs.GetString (Car.ToString ()));
			// Field 0 is isSkin; when it is "True" the other flags are ignored and field 4 picks
			// S1 to S7.
			if (splitresult [0] == "False") 
			{
				// Field 1 is isWheel: without it Colour is 1, with it Colour is 2. Field 3
				// (isType) then picks T1 to T4 instead of C1 to C12.
				if (splitresult [1] == "False") 
				{
					if (splitresult [2] == "False") 
					{
						if (splitresult [3] == "False") 
						{
							this.gameObject.GetComponent<VisualTuning> ().Colour = 1;
							// Field 4 is ColorNumber.ToString(), so a value outside 1 to 12, or a
							// fraction such as "2.5", calls nothing.
							if (splitresult [4] == "1") {
								this.gameObject.GetComponent<VisualTuning> ().C1 ();
							}
							if (splitresult [4] == "2") {
								this.gameObject.GetComponent<VisualTuning> ().C2 ();
							}
							if (splitresult [4] == "3") {
								this.gameObject.GetComponent<VisualTuning> ().C3 ();
							}
							if (splitresult [4] == "4") {
								this.gameObject.GetComponent<VisualTuning> ().C4 ();
							}
							if (splitresult [4] == "5") {
								this.gameObject.GetComponent<VisualTuning> ().C5 ();
							}
							if (splitresult [4] == "6") {
								this.gameObject.GetComponent<VisualTuning> ().C6 ();
							}
							if (splitresult [4] == "7") {
								this.gameObject.GetComponent<VisualTuning> ().C7 ();
							}
							if (splitresult [4] == "8") {
								this.gameObject.GetComponent<VisualTuning> ().C8 ();
							}
							if (splitresult [4] == "9") {
								this.gameObject.GetComponent<VisualTuning> ().C9 ();
							}
							if (splitresult [4] == "10") {
								this.gameObject.GetComponent<VisualTuning> ().C10 ();
							}
							if (splitresult [4] == "11") {
								this.gameObject.GetComponent<VisualTuning> ().C11 ();
							}
							if (splitresult [4] == "12") {
								this.gameObject.GetComponent<VisualTuning> ().C12 ();
							}
						} 
						else 
						{
							this.gameObject.GetComponent<VisualTuning> ().Colour = 1;
							if (splitresult [4] == "1") {
								this.gameObject.GetComponent<VisualTuning> ().T1 ();
							}
							if (splitresult [4] == "2") {
								this.gameObject.GetComponent<VisualTuning> ().T2 ();
							}
							if (splitresult [4] == "3") {
								this.gameObject.GetComponent<VisualTuning> ().T3 ();
							}
							if (splitresult [4] == "4") {
								this.gameObject.GetComponent<VisualTuning> ().T4 ();
							}
						}
					} 
					else 
					{
						// Interior records call I1 to I5 and leave Colour unchanged.
						if (splitresult [4] == "1") {
							this.gameObject.GetComponent<VisualTuning> ().I1 ();
						}
						if (splitresult [4] == "2") {
							this.gameObject.GetComponent<VisualTuning> ().I2 ();
						}
						if (splitresult [4] == "3") {
							this.gameObject.GetComponent<VisualTuning> ().I3 ();
						}
						if (splitresult [4] == "4") {
							this.gameObject.GetComponent<VisualTuning> ().I4 ();
						}
						if (splitresult [4] == "5") {
							this.gameObject.GetComponent<VisualTuning> ().I5 ();
						}
					}
				} 
				else
				{
					if (splitresult [3] == "False" )
					{
						this.gameObject.GetComponent<VisualTuning> ().Colour = 2;
						if (splitresult [4] == "1") {
							this.gameObject.GetComponent<VisualTuning> ().C1 ();
						}
						if (splitresult [4] == "2") {
							this.gameObject.GetComponent<VisualTuning> ().C2 ();
						}
						if (splitresult [4] == "3") {
							this.gameObject.GetComponent<VisualTuning> ().C3 ();
						}
						if (splitresult [4] == "4") {
							this.gameObject.GetComponent<VisualTuning> ().C4 ();
						}
						if (splitresult [4] == "5") {
							this.gameObject.GetComponent<VisualTuning> ().C5 ();
						}
						if (splitresult [4] == "6") {
							this.gameObject.GetComponent<VisualTuning> ().C6 ();
						}
						if (splitresult [4] == "7") {
							this.gameObject.GetComponent<VisualTuning> ().C7 ();
						}
						if (splitresult [4] == "8") {
							this.gameObject.GetComponent<VisualTuning> ().C8 ();
						}
						if (splitresult [4] == "9") {
							this.gameObject.GetComponent<VisualTuning> ().C9 ();
						}
						if (splitresult [4] == "10") {
							this.gameObject.GetComponent<VisualTuning> ().C10 ();
						}
						if (splitresult [4] == "11") {
							this.gameObject.GetComponent<VisualTuning> ().C11 ();
						}
						if (splitresult [4] == "12") {
							this.gameObject.GetComponent<VisualTuning> ().C12 ();
						}
					} 
					else
					{
						this.gameObject.GetComponent<VisualTuning> ().Colour = 2;
						if (splitresult [4] == "1") {
							this.gameObject.GetComponent<VisualTuning> ().T1 ();
						}
						if (splitresult [4] == "2") {
							this.gameObject.GetComponent<VisualTuning> ().T2 ();
						}
						if (splitresult [4] == "3") {
							this.gameObject.GetComponent<VisualTuning> ().T3 ();
						}
						if (splitresult [4] == "4") {
							this.gameObject.GetComponent<VisualTuning> ().T4 ();
						}
					}
				}
			}
			else
			{
				this.gameObject.GetComponent<VisualTuning> ().Colour = 1;
				if (splitresult [4] == "1") {
					this.gameObject.GetComponent<VisualTuning> ().S1 ();
				}
				if (splitresult [4] == "2") {
					this.gameObject.GetComponent<VisualTuning> ().S2 ();
				}
				if (splitresult [4] == "3") {
					this.gameObject.GetComponent<VisualTuning> ().S3 ();
				}
				if (splitresult [4] == "4") {
					this.gameObject.GetComponent<VisualTuning> ().S4 ();
				}
				if (splitresult [4] == "5") {
					this.gameObject.GetComponent<VisualTuning> ().S5 ();
				}
				if (splitresult [4] == "6") {
					this.gameObject.GetComponent<VisualTuning> ().S6 ();
				}
				if (splitresult [4] == "7") {
					this.gameObject.GetComponent<VisualTuning> ().S7 ();
				}
			}
		}
		// Each step starts a new Load coroutine rather than looping, giving 15 steps from key 1 to
		// key 3.4.
		if (Finish==false)
		{
			StartCoroutine (Load());
		}
		else
		{
			Debug.Log ("Stop");
			// After the walk, CN returns to car 1 before SetCars is called.
			this.gameObject.GetComponent<CCM> ().CN = 1;
			this.gameObject.GetComponent<CCM> ().SetCars ();
			this.gameObject.GetComponent<VisualTuning> ().Save = true;
		}
	}
}
