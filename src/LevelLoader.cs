/*
 * Shows a loading screen and loads a scene asynchronously, filling a bar from the load progress.
 * The public methods start the coroutines, and Menu also resets the time scale and removes the
 * spawned car first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour {

	public GameObject Car;
	public GameObject LoadingScene;
	public Image LoadingBar;
	public string LevelLoad;
	void Start ()
	{
		// Car must exist with this tag when the scene starts, because MenuCoroutine and Menu use
		// it.
		Car = GameObject.FindGameObjectWithTag("Car");
	}

	public IEnumerator All_Level()
	{
		
		LoadingScene.SetActive(true);
		
		AsyncOperation async = Application.LoadLevelAsync(LevelLoad);
		while (!async.isDone) {
			// Async progress stops at 0.9 until the scene activates, so dividing by 0.9 fills the
			// bar at that point.
			LoadingBar.fillAmount = async.progress/0.9f;
			
			yield return null;
		}
		
	}

	IEnumerator LevelCoroutine()
	{

		yield return new WaitForSeconds(1);

		LoadingScene.SetActive(true);
		
		AsyncOperation async = Application.LoadLevelAsync("Free Level");
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress/0.9f;
			
			yield return null;
		}
		
	}

	public IEnumerator MenuCoroutine()
	{


		Car.GetComponent<Drivetrain>().Show = false;
		LoadingScene.SetActive(true);

		AsyncOperation async = Application.LoadLevelAsync("2.Menu");
		while (!async.isDone) {
			LoadingBar.fillAmount = async.progress/0.9f;

			yield return null;
		}

	}

	public void TestLevel ()
	{
		StartCoroutine(LevelCoroutine());
	}

	public void AllLevel()
	{
		StartCoroutine(All_Level());
	}
	public void Menu()
	{
		Time.timeScale = 1;
		Destroy (GameObject.Find ("Audi_Car1(Clone)"));
		StartCoroutine(MenuCoroutine());
		Car.GetComponent<Drivetrain>().Show = false;
	}

}
