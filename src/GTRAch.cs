using UnityEngine;

/// <summary>
/// The GTR's achievement for wrecking its engine. Once achieved it is kept in PlayerPrefs and
/// shown on later runs; Restart, set by Save.ResetData after the data were cleared, takes it away.
/// </summary>
public class GTRAch : MonoBehaviour {

	public float AmountDWheels;
	public bool Achieved;
	public bool Restart;
	public GameObject AchievementText;

	void Start () {
		GameObject.Find ("Main Camera").GetComponent<Save> ().ResetData ();
		if (PlayerPrefs.GetFloat ("GTRAch") == 1) {
			Achieved = true;
		}
	}

	void Update () {
		if (Restart) {
			Restart = false;
			Achieved = false;
			PlayerPrefs.SetFloat ("GTRAch", 0);
		}
		if (Achieved) {
			PlayerPrefs.SetFloat ("GTRAch", 1);
		}
		AchievementText.SetActive (Achieved);
	}
}
