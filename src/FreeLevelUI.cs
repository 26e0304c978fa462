using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Free Level's set-up on the main camera: loads the car the player chose, shows the gamepad
/// or the keyboard set-up of the single screen, and tells the player of a new level.
/// </summary>
public class FreeLevelUI : MonoBehaviour {

	public bool SplitScreen;
	public GameObject GolfCar;
	public GameObject AudiCar;
	public GameObject GTRCar;
	public GameObject GamepadSetup;
	public GameObject KeyboardSetup;
	public GameObject LevelUpPanel;
	public Text LevelUpText;

	// Car 1 is the Golf, 2 the Audi and 3 the GTR; the camera follows the new car.
	public void LoadCars () {
		GameObject Car = GolfCar;
		if (gameObject.GetComponent<Save> ().CarNumber == 2) {
			Car = AudiCar;
		}
		if (gameObject.GetComponent<Save> ().CarNumber == 3) {
			Car = GTRCar;
		}
		Car = Instantiate (Car);
		gameObject.GetComponent<Save> ().CurrentCar = Car;
		gameObject.GetComponent<SmoothCameraFollow> ().target = Car.transform;
		gameObject.GetComponent<SmoothCameraFollow> ().LevelStart = true;
		gameObject.GetComponent<SmoothCameraFollow> ().SetObjects ();
	}

	public void SelectCar_ () {
		GamepadSetup.SetActive (true);
		KeyboardSetup.SetActive (false);
	}

	public void SelectCar_2 () {
		GamepadSetup.SetActive (false);
		KeyboardSetup.SetActive (true);
	}

	public void LevelReached () {
		LevelUpPanel.SetActive (true);
		LevelUpText.text = "Level " + gameObject.GetComponent<Save> ().Level;
	}
}
