using UnityEngine;

public class Advert : MonoBehaviour {

	// 1 once the player has bought the removal of adverts.
	public float ShowAdvert;

	// Kept under "Adverts", the key Save reads back and writes with the rest of its data.
	public void Save () {
		PlayerPrefs.SetFloat ("Adverts", ShowAdvert);
		gameObject.GetComponent<Save> ().Adverts = ShowAdvert;
	}
}
