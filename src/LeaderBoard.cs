using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Posts a finished run to the stats server the way Save posts, and shows the level's board in
/// the "LeaderBoard" panel when it opens.
/// </summary>
public class LeaderBoard : MonoBehaviour {

	public GameObject Panel;
	public Text BoardText;

	public void Send () {
		StartCoroutine (Post (true));
	}

	public void ShowANDHide () {
		if (Panel.active) {
			Panel.SetActive (false);
		} else {
			Panel.SetActive (true);
			StartCoroutine (Post (false));
		}
	}

	// A post with the time adds the run; either way the server answers the level's board.
	IEnumerator Post (bool Finished) {
		MainLevel Run = gameObject.GetComponent<Save> ().CurrentCar.GetComponent<MainLevel> ();
		WWWForm Form = new WWWForm ();
		Form.AddField ("player_name", gameObject.GetComponent<Save> ().PlayersName);
		Form.AddField ("level", Run.LevelsName);
		if (Finished) {
			Form.AddField ("time", Run.PlayersTime.ToString ());
		}
		Form.AddField ("devicefrom", gameObject.GetComponent<Save> ().DeviceOS);
		WWW w = new WWW ("https://game-stats.example/CS_17/live/leaderboard.php", Form);
		yield return w;
		BoardText.text = w.text;
	}
}
