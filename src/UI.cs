/*
 * Drives the menu scene's interface from one component that shares its GameObject with the Save,
 * LevelLoader, Unlock, Camera and post-processing components. Start adjusts the layout for certain
 * screen shapes, starts a fade-in that ends in Intro, and paints the level-select buttons from
 * per-level progress floats. Intro opens either the name-entry intro animation or the main screen,
 * and the news and intro-hide paths both route back into it. The other public methods swap panels
 * by animation or anchored position, track which garage sub-panel is open in Check and Check2, and
 * send a chosen level to LevelLoader or a locked one to Unlock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
public class UI : MonoBehaviour {
	/// <summary>
	/// Scene references assigned in the Inspector. Camera here is a GameObject whose Animation and
	/// position drive the garage views; the aspect checks in Start and Intro read the Camera
	/// component on this object instead. ColourT and VisualT carry Text labels that switch between
	/// their button caption and "Back".
	/// </summary>
	public GameObject NewsPanel,MainScreen, GarageSreen,Camera,Colour_T,Info,ColourBoardObj,InteriorBoardObj,ColourT,VisualT,BTM,Warning,InAppPurchase;
	/// <summary>
	/// Stops InAppPurchase_Show from replaying its animation while the panel is already up; only
	/// InAppPurchase_Hide clears it.
	/// </summary>
	private bool InAppPurchase_Active = false;
	/// <summary>
	/// Toggle for the paint panel: 1 while T_Colour has it open, 0 otherwise. T_Visual and Back
	/// both reset it to 0.
	/// </summary>
	public float Check;
	/// <summary>
	/// The matching toggle for the tuning view opened by T_Visual; T_Colour and Back reset it.
	/// </summary>
	private float Check2;
	/// <summary>
	/// Medal sprites picked by progress value, plus the backgrounds for unlocked buttons:
	/// NormalLevel for levels 2 and 3, IceLevel for levels 4 to 6.
	/// </summary>
	[HideInInspector] public Sprite Gold, Silver, Bronze, NormalLevel,IceLevel;
    /// <summary>
    /// Progress per level, six per car group. For levels 2 to 6 any value above 0 unlocks the
    /// level; 4, 3 and 2 add bronze, silver and gold, and 1 unlocks without a medal. Level 1 always
    /// loads and uses its value only for the medal: above 0 bronze, above 1 silver, above 2 gold.
    /// </summary>
    [HideInInspector]   public float GTR1,GTR2,GTR3,GTR4,GTR5,GTR6;
    [HideInInspector]  public float GolfCar1, GolfCar2, GolfCar3, GolfCar4, GolfCar5, GolfCar6;
    [HideInInspector]   public float Audi1Car1, Audi1Car2, Audi1Car3, Audi1Car4, Audi1Car5, Audi1Car6;

    /// <summary>
    /// When true, Intro skips the name check and every level button loads its level whatever the
    /// progress.
    /// </summary>
    public bool Development;
	/// <summary>
	/// Lowers the alpha of the full-screen "Fade" image by 0.02 per step, so from alpha 1 it takes
	/// about 50 steps. The loop only ends once the whole colour equals transparent black, so the
	/// image's colour channels must already be 0. After that it calls Intro and deactivates the
	/// image.
	/// </summary>
	public IEnumerator Fade() {		
		while (GameObject.Find ("Fade").GetComponent<Image>().color!=new Color(0,0,0,0)) {
			GameObject.Find ("Fade").GetComponent<Image>().color = new Color (0, 0, 0, GameObject.Find ("Fade").GetComponent<Image>().color.a - 0.02f);
			// WaitForSeconds(0) still suspends the coroutine, so each alpha step lands on a later
			// frame rather than all at once.
			yield return new WaitForSeconds(0);
		}
		// Control passes to the first screen once the image is transparent.
		Intro();
		GameObject.Find ("Fade").SetActive (false);
	}
	public void InAppPurchase_Show(){
		if(!InAppPurchase_Active){
			// Plays only on the first call after a hide; further calls do nothing until
			// InAppPurchase_Hide runs.
			InAppPurchase.GetComponent<Animation>().Play("InAppPurchase_Show");
			InAppPurchase_Active=true;
		}
	}
	public void InAppPurchase_Hide(){
		// There is no guard here, so the hide animation plays even if the panel was never shown.
		InAppPurchase.GetComponent<Animation>().Play("InAppPurchase_Hide");
		InAppPurchase_Active=false;
	}
	//Show and Hide Warning
	public void ShowWarning() {
		// The warning appears only while the PostProcessingBehaviour on this object is enabled;
		// otherwise the call does nothing. HideWarning hides it unconditionally.
		if (gameObject.GetComponent<UnityEngine.PostProcessing.PostProcessingBehaviour> ().enabled == true) {
		Warning.SetActive (true);
		}
    }
	public void HideWarning() {
		Warning.SetActive( false);
	}
	//Instagram
	public void Instagram(){
		// Opens a fixed Instagram profile page through Application.OpenURL.
		Application.OpenURL ("https://www.instagram.com/examplestudio/");
	}
	//News
	public void News() {
		// On the first call the panel is inactive, so it is activated and slides in. Any call
		// while it is active records "News" = 1 in PlayerPrefs, plays the closing animation and
		// hands over to Intro. The panel object itself is left active.
		if (!NewsPanel.active) {			
			NewsPanel.SetActive (true);
			NewsPanel.GetComponent<Animation> ().Play ("NewsPanel_1");
		} else {
			PlayerPrefs.SetFloat ("News", 1);
			NewsPanel.GetComponent<Animation> ().Play ("NewsPanel_2");
			Intro ();
		}
	}
	//Activate MainScreen
	public void Intro() {
		// Picks the first interactive screen. Outside Development, an empty PlayersName on the
		// Save component starts the intro animation, and the variant depends on the camera aspect:
		// 4:3 gives 1.33 and plays IntroScreen_2, while 16:9 gives 1.78 and plays IntroScreen. A
		// non-empty name, or Development mode, activates MainScreen and plays MainScreen2. Fade,
		// News and HideIntro all end by calling this.
		if (!Development) {
			if (gameObject.GetComponent<Save> ().PlayersName == string.Empty) {
				if (gameObject.GetComponent<Camera> ().aspect <= 1.4f) {
					GameObject.Find ("IntroScreen").gameObject.GetComponent<Animation> ().Play ("IntroScreen_2");
				} else {
					GameObject.Find ("IntroScreen").gameObject.GetComponent<Animation> ().Play ("IntroScreen");
				}
			} else {
				MainScreen.active = true;
				MainScreen.GetComponent<Animation> ().Play ("MainScreen2");
			}
		} else {
			MainScreen.active = true;
			MainScreen.GetComponent<Animation>().Play("MainScreen2");
		}
	}
	public void Hide() {
		// Runs HideIntro as a coroutine so that its waits take effect.
		StartCoroutine (HideIntro());
	}
	/// <summary>
	/// Waits one frame, plays IntroScreenHide, then calls Intro after 0.2 s. If PlayersName is set
	/// by then, Intro shows MainScreen; if it is still empty, the intro animation is played again.
	/// </summary>
	public IEnumerator HideIntro () {
		yield return new WaitForSeconds (0);
		GameObject.Find ("IntroScreen").gameObject.GetComponent<Animation> ().Play ("IntroScreenHide");
		yield return new WaitForSeconds (0.2f);
		Intro ();
	}
	//Car Garage
	public void Garage () {
		// Plays the Camera_1 move and swaps the two screens by anchored position: the garage moves
		// to the origin and MainScreen to x = -2105. Back reverses both.
		Camera.GetComponent<Animation> ().Play ("Camera_1");			
		GarageSreen.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
		MainScreen.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2105,0);
	}
	public void Exit () {
		Application.Quit ();
	}
	public void Back () {
		// Undoes Garage, closes the paint and interior boards and shows Info again.
		Camera.GetComponent<Animation> ().Play ("Camera_2");
		GarageSreen.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2105,0);
		MainScreen.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
		InteriorBoardObj.SetActive(false);
		Info.SetActive (true);
		ColourBoardObj.SetActive (false);
		// Clearing both toggles means the next T_Colour or T_Visual call opens its panel instead
		// of closing it.
		Check2 = 0;
		Check=0;
	}
	public void T_Visual() {
		// Toggle on Check2. When it is 1, the tuning view closes and Info, BTM and the "Tuning"
		// caption return. Otherwise the view opens: Info, both paint objects and BTM are hidden,
		// and the paint button's caption goes back to "Car Paint".
		if (Check2==1) {
			InteriorBoardObj.SetActive (false);
			Info.SetActive (true);
			VisualT.GetComponent<Text> ().text = "Tuning";
			BTM.SetActive (true);
			Check2 = 0;
		} else {
			Info.SetActive (false);
			ColourBoardObj.SetActive (false);
			Colour_T.SetActive (false);
			ColourT.GetComponent<Text> ().text = "Car Paint";
			// The tuning button becomes the way out, so a second press takes the Check2 == 1
			// branch.
			VisualT.GetComponent<Text> ().text = "Back";
			BTM.SetActive (false);
			Check2 = 1;
			// Clearing Check means a later T_Colour call opens the paint panel instead of treating
			// it as already open.
			Check = 0;
		}
	}
	public void T_Colour () {
		// Toggle on Check, mirroring T_Visual. Both branches hide ColourBoardObj and run the same
		// camera checks.
		if (Check==1) {
			
			InteriorBoardObj.SetActive (false);
			Colour_T.SetActive (false);
			Info.SetActive (true);
			ColourBoardObj.SetActive (false);
			ColourT.GetComponent<Text> ().text = "Car Paint";
			BTM.SetActive (true);
			Check = 0;
			// Each test plays a return animation when the camera is outside a band: below y 0.6,
			// beyond x 5 or above y 1.7. If more than one test matches, their Play calls run in
			// this order.
			if (Camera.transform.position.y < 0.6) {
				Camera.GetComponent<Animation> ().Play ("Camera_4");
			}
			if (Camera.transform.position.x > 5) {
				Camera.GetComponent<Animation> ().Play ("Camera_6");
			}
			if (Camera.transform.position.y > 1.7f) {
				Camera.GetComponent<Animation> ().Play ("Camera_8");
			}
		} else {
			// Opening shows the colour choices in place of Info and hides BTM, and the paint
			// button's caption becomes "Back".
			Colour_T.SetActive (true);
			Info.SetActive (false);
			ColourBoardObj.SetActive (false);
			ColourT.GetComponent<Text> ().text = "Back";
			BTM.SetActive (false);
			// These are the same camera tests as in the closing branch, run when the paint panel
			// opens.
			if (Camera.transform.position.y < 0.6) {
				Camera.GetComponent<Animation> ().Play ("Camera_4");
			}
			if (Camera.transform.position.x > 5) {				
				Camera.GetComponent<Animation> ().Play ("Camera_6");
			}
			if (Camera.transform.position.y > 1.7f) {
				Camera.GetComponent<Animation> ().Play ("Camera_8");
			}
			// Opening paint clears Check2, so T_Visual opens the tuning view next time instead of
			// closing it.
			Check = 1;
			Check2 = 0;
		}
	}
	//Level Select
	public void Campaign() {	
		// Slides MainScreen out and the level panel in; CloseCampaign plays the paired animations
		// to reverse this. Level_Panel is found by name, so it must be active at that moment.
		MainScreen.GetComponent<Animation> ().Play ("MainScreen1");
		GameObject.Find("Level_Panel").GetComponent<Animation>().Play("Level_Panel1");	
	}

	public void CloseCampaign() {		
		MainScreen.GetComponent<Animation> ().Play ("MainScreen2");
		GameObject.Find("Level_Panel").GetComponent<Animation>().Play("Level_Panel2");	
	}
	public void Plexroll () {
		// Chooses the store link from the operating system string: one containing "iOS" opens the
		// iOS store page, and every other platform opens the other store listing.
		if(SystemInfo.operatingSystem.Contains("iOS"))
		{
			Application.OpenURL("https://itunes.apple.com/gb/app/plexroll-io/id0000000000?mt=8");
		}
		else
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.plexroll");
		}
	}
	void Start () {
		// Layout adjustment for one screen shape. The exact test matches 16:10; for example 1280 x
		// 800 gives 1.6. Those screens get the bottom buttons at y = -420, and two panels lose
		// height. Because it uses float equality, only an aspect that evaluates to exactly 1.6f
		// qualifies.
		if (gameObject.GetComponent<Camera>().aspect == 1.6f) {
			GameObject.Find ("StatsPanel").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (396.5f, -420f, 0);
			GameObject.Find ("TuningB").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-97f, -420, 0f);
			GameObject.Find ("ColourB").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-493.5f, -420, 0f);
			GameObject.Find ("BuyCar_1").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-493.5f, -420, 0f);
			GameObject.Find ("BuyCar_2").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-493.5f, -420, 0f);
			// Height is reduced relative to its current value with the width kept, so each run of
			// this line takes off another 50.
			GameObject.Find ("Car_Picture").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("Car_Picture").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("Car_Picture").gameObject.GetComponent<RectTransform> ().sizeDelta.y - 50f);
			GameObject.Find ("In-app_Purchase").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("In-app_Purchase").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("In-app_Purchase").gameObject.GetComponent<RectTransform> ().sizeDelta.y - 200f);
		}
		// Screens 2048, 2224 or 2732 wide get the row at y = -510 and several shorter panels. A
		// screen that matches both tests gets both changes: the later positions win and the height
		// cuts add up. For example, Car_Picture loses 50 + 150 = 200 and In-app_Purchase loses 200
		// + 200 = 400.
		if (Screen.width == 2048 || Screen.width == 2224 || Screen.width == 2732) {
			GameObject.Find ("StatsPanel").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (396.5f, -510f, 0);
			GameObject.Find ("TuningB").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-97f, -510, 0f);
			GameObject.Find ("ColourB").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-493.5f, -510, 0f);
			GameObject.Find ("BuyCar_1").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-493.5f, -510, 0f);
			GameObject.Find ("BuyCar_2").gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-493.5f, -510, 0f);
			GameObject.Find ("In-app_Purchase").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("In-app_Purchase").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("In-app_Purchase").gameObject.GetComponent<RectTransform> ().sizeDelta.y - 200f);
			GameObject.Find ("Car_Picture").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("Car_Picture").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("Car_Picture").gameObject.GetComponent<RectTransform> ().sizeDelta.y-150f);
			// This block also shortens the level, buy and settings panels, which the 1.6 aspect
			// block leaves alone.
			GameObject.Find ("Level_Panel").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("Level_Panel").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("Level_Panel").gameObject.GetComponent<RectTransform> ().sizeDelta.y-150f);
			GameObject.Find ("BuyPanel").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("BuyPanel").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("BuyPanel").gameObject.GetComponent<RectTransform> ().sizeDelta.y - 100f);
			GameObject.Find ("Settings").gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (GameObject.Find ("Settings").gameObject.GetComponent<RectTransform> ().sizeDelta.x, GameObject.Find ("Settings").gameObject.GetComponent<RectTransform> ().sizeDelta.y - 200f);
		}
		// StartCoroutine runs Fade up to its first yield straight away, so the first alpha step
		// happens before LevelSelectPanel below.
		StartCoroutine (Fade());

        // Paints the level buttons from the progress fields as they stand when Start runs.
        LevelSelectPanel ();
	}
    /// <summary>
    /// Updates the buttons of each car group whose panel object ("GTR_LP", "GolfCar_LP",
    /// "AudiCar1_LP") is active. GameObject.Find returns null for inactive objects, so hidden
    /// groups are skipped. For unlocked levels 2 to 6, child 0 is activated; child 1 holds the
    /// medal. Nothing here is ever switched off, so a later call with lower values leaves what an
    /// earlier call showed.
    /// </summary>
    public void LevelSelectPanel () {
     if (GameObject.Find("GTR_LP")) { 
        if (GTR1 > 0) {
            // Level 1 has no lock, so any value above 0 shows child 1. The medal checks overwrite
            // in order: 1 leaves Bronze, 2 sets Bronze then Silver, and 3 or more ends on Gold.
            GameObject.Find("GTR_Level#1").transform.GetChild(1).gameObject.active = true;
                GameObject.Find("GTR_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                // Writes the medal object's name to the console on every run.
                Debug.Log(GameObject.Find("GTR_Level#1").transform.GetChild(1).gameObject.name);
            if (GTR1 > 1)
                GameObject.Find("GTR_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                
            if (GTR1 > 2)
               GameObject.Find("GTR_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                
        }
        if (GTR2 > 0) {
                // Any positive value unlocks level 2: the button gets the NormalLevel sprite and
                // child 0 is shown.
                GameObject.Find("GTR_Level#2").GetComponent<Image>().overrideSprite = NormalLevel;
            GameObject.Find("GTR_Level#2").transform.GetChild(0).gameObject.active = true;

            // Medals here use exact matches, in the opposite order to level 1: 4 gives bronze, 3
            // silver and 2 gold. A value of 1, or any larger or non-whole value such as 5 or 2.5,
            // unlocks the level without a medal.
            if (GTR2 == 4) {
                GameObject.Find("GTR_Level#2").transform.GetChild(1).gameObject.active = true;
                GameObject.Find("GTR_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
            }
                if (GTR2 == 3) {
                    GameObject.Find("GTR_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GTR2 == 2) {
                    GameObject.Find("GTR_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }
                    
            }
        if (GTR3 > 0) {
                // Level 3 follows the same rules as level 2.
                GameObject.Find("GTR_Level#3").GetComponent<Image>().overrideSprite = NormalLevel;
            GameObject.Find("GTR_Level#3").transform.GetChild(0).gameObject.active = true;
                if (GTR3 == 4) {
                    GameObject.Find("GTR_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GTR3 == 3) {
                    GameObject.Find("GTR_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GTR3 == 2) {
                    GameObject.Find("GTR_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
        if (GTR4 > 0) {
                // Levels 4 to 6 take the IceLevel background instead of NormalLevel and otherwise
                // follow level 2's rules.
                GameObject.Find("GTR_Level#4").GetComponent<Image>().overrideSprite = IceLevel;
            GameObject.Find("GTR_Level#4").transform.GetChild(0).gameObject.active = true;

                if (GTR4 == 4) {
                    GameObject.Find("GTR_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GTR4 == 3) {
                    GameObject.Find("GTR_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                // For example, GTR4 = 2 gives the ice background, child 0, and a gold child 1.
                if (GTR4 == 2) {
                    GameObject.Find("GTR_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
        if (GTR5 > 0) {
                GameObject.Find("GTR_Level#5").GetComponent<Image>().overrideSprite = IceLevel;
            GameObject.Find("GTR_Level#5").transform.GetChild(0).gameObject.active = true;

                if (GTR5 == 4) {
                    GameObject.Find("GTR_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GTR5 == 3) {
                    GameObject.Find("GTR_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GTR5 == 2) {
                    GameObject.Find("GTR_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
        // The last GTR button also uses IceLevel; GTR6 = 4 gives it bronze.
        if (GTR6 > 0) {
                GameObject.Find("GTR_Level#6").GetComponent<Image>().overrideSprite = IceLevel;
            GameObject.Find("GTR_Level#6").transform.GetChild(0).gameObject.active = true;

                if (GTR6 == 4) {
                    GameObject.Find("GTR_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GTR6 == 3) {
                    GameObject.Find("GTR_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GTR6 == 2) {
                    GameObject.Find("GTR_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GTR_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
        }
       
        // The same layout for the second group, driven by GolfCar1 to GolfCar6 and the buttons
        // GolfCar_Level#1 to #6.
        if (GameObject.Find("GolfCar_LP")) {
            if (GolfCar1 > 0) {
                GameObject.Find("GolfCar_Level#1").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                // For example, GolfCar1 = 1 stays on Bronze, and 2 switches it to Silver.
                if (GolfCar1 > 1)
                    GameObject.Find("GolfCar_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                    
                if (GolfCar1 > 2)
                    GameObject.Find("GolfCar_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                    
            }
            if (GolfCar2 > 0) {
                GameObject.Find("GolfCar_Level#2").GetComponent<Image>().overrideSprite = NormalLevel;
                GameObject.Find("GolfCar_Level#2").transform.GetChild(0).gameObject.active = true;
                // For example, GolfCar2 = 3 shows child 1 with Silver, and 1 shows only the
                // unlocked background and child 0.
                if (GolfCar2 == 4) {
                    GameObject.Find("GolfCar_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GolfCar2 == 3) {
                    GameObject.Find("GolfCar_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GolfCar2 == 2) {
                    GameObject.Find("GolfCar_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            if (GolfCar3 > 0) {
                GameObject.Find("GolfCar_Level#3").GetComponent<Image>().overrideSprite = NormalLevel;
                GameObject.Find("GolfCar_Level#3").transform.GetChild(0).gameObject.active = true;
                if (GolfCar3 == 4) {
                    GameObject.Find("GolfCar_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GolfCar3 == 3) {
                    GameObject.Find("GolfCar_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GolfCar3 == 2) {
                    GameObject.Find("GolfCar_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            if (GolfCar4 > 0) {
                // From level 4 on this group also switches to the IceLevel background.
                GameObject.Find("GolfCar_Level#4").GetComponent<Image>().overrideSprite = IceLevel;
                GameObject.Find("GolfCar_Level#4").transform.GetChild(0).gameObject.active = true;

                if (GolfCar4 == 4) {
                    GameObject.Find("GolfCar_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GolfCar4 == 3) {
                    GameObject.Find("GolfCar_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GolfCar4 == 2) {
                    GameObject.Find("GolfCar_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            if (GolfCar5 > 0) {
                GameObject.Find("GolfCar_Level#5").GetComponent<Image>().overrideSprite = IceLevel;
                GameObject.Find("GolfCar_Level#5").transform.GetChild(0).gameObject.active = true;

                if (GolfCar5 == 4) {
                    GameObject.Find("GolfCar_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GolfCar5 == 3) {
                    GameObject.Find("GolfCar_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GolfCar5 == 2) {
                    GameObject.Find("GolfCar_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            // The last golf button follows the ice rules of levels 4 and 5.
            if (GolfCar6 > 0) {
                GameObject.Find("GolfCar_Level#6").GetComponent<Image>().overrideSprite = IceLevel;
                GameObject.Find("GolfCar_Level#6").transform.GetChild(0).gameObject.active = true;

                if (GolfCar6 == 4) {
                    GameObject.Find("GolfCar_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (GolfCar6 == 3) {
                    GameObject.Find("GolfCar_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (GolfCar6 == 2) {
                    GameObject.Find("GolfCar_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("GolfCar_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
        }
        // The third group, driven by the Audi1Car fields and the buttons AudiCar1_Level#1 to #6.
        if (GameObject.Find("AudiCar1_LP")) {
            if (Audi1Car1 > 0) {
                GameObject.Find("AudiCar1_Level#1").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                if (Audi1Car1 > 1)
                    GameObject.Find("AudiCar1_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                    
                if (Audi1Car1 > 2)
                    GameObject.Find("AudiCar1_Level#1").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                    
            }
            // For example, Audi1Car2 = 1 sets the NormalLevel background and child 0 but leaves
            // child 1 as it was.
            if (Audi1Car2 > 0) {
                GameObject.Find("AudiCar1_Level#2").GetComponent<Image>().overrideSprite = NormalLevel;
                GameObject.Find("AudiCar1_Level#2").transform.GetChild(0).gameObject.active = true;
                if (Audi1Car2 == 4) {
                    GameObject.Find("AudiCar1_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (Audi1Car2 == 3) {
                    GameObject.Find("AudiCar1_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (Audi1Car2 == 2) {
                    GameObject.Find("AudiCar1_Level#2").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#2").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            if (Audi1Car3 > 0) {
                GameObject.Find("AudiCar1_Level#3").GetComponent<Image>().overrideSprite = NormalLevel;
                GameObject.Find("AudiCar1_Level#3").transform.GetChild(0).gameObject.active = true;
                if (Audi1Car3 == 4) {
                    GameObject.Find("AudiCar1_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (Audi1Car3 == 3) {
                    GameObject.Find("AudiCar1_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (Audi1Car3 == 2) {
                    GameObject.Find("AudiCar1_Level#3").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#3").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            // Ice background from level 4, as in the other two groups.
            if (Audi1Car4 > 0) {
                GameObject.Find("AudiCar1_Level#4").GetComponent<Image>().overrideSprite = IceLevel;
                GameObject.Find("AudiCar1_Level#4").transform.GetChild(0).gameObject.active = true;

                if (Audi1Car4 == 4) {
                    GameObject.Find("AudiCar1_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (Audi1Car4 == 3) {
                    GameObject.Find("AudiCar1_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (Audi1Car4 == 2) {
                    GameObject.Find("AudiCar1_Level#4").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#4").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            if (Audi1Car5 > 0) {
                GameObject.Find("AudiCar1_Level#5").GetComponent<Image>().overrideSprite = IceLevel;
                GameObject.Find("AudiCar1_Level#5").transform.GetChild(0).gameObject.active = true;

                if (Audi1Car5 == 4) {
                    GameObject.Find("AudiCar1_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (Audi1Car5 == 3) {
                    GameObject.Find("AudiCar1_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (Audi1Car5 == 2) {
                    GameObject.Find("AudiCar1_Level#5").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#5").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
            if (Audi1Car6 > 0) {
                // The final button of this group also uses IceLevel.
                GameObject.Find("AudiCar1_Level#6").GetComponent<Image>().overrideSprite = IceLevel;
                GameObject.Find("AudiCar1_Level#6").transform.GetChild(0).gameObject.active = true;

                if (Audi1Car6 == 4) {
                    GameObject.Find("AudiCar1_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Bronze;
                }
                if (Audi1Car6 == 3) {
                    GameObject.Find("AudiCar1_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Silver;
                }
                if (Audi1Car6 == 2) {
                    GameObject.Find("AudiCar1_Level#6").transform.GetChild(1).gameObject.active = true;
                    GameObject.Find("AudiCar1_Level#6").transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Gold;
                }

            }
        }
        
    }
    ////GTR LEVEL SELECT
    public void GTR_L1() {
        // Level 1 of each group loads without a progress check. LevelLoad is set first so the
        // chosen name is in place before All_Level starts; starting it by name runs the coroutine
        // on the LevelLoader component, not on this one.
        gameObject.GetComponent<LevelLoader>().LevelLoad="Level_GTR1";
        gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
    }
    public void GTR_L2() {
        // Loads the level when GTR2 is above 0 or Development is on. Otherwise it passes a
        // "_Position" key to the Unlock component and calls UPanel, leaving LevelLoader untouched.
        if (GTR2 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GTR2";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            // The key must be set before UPanel is called, since it is the only level information
            // this call hands over.
            gameObject.GetComponent<Unlock>().LevelName = "GTR_Level2_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GTR_L3() {
        // Same gate as level 2, using GTR3.
        if (GTR3 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GTR3";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GTR_Level3_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GTR_L4() {
        // GTR4 above 0 or Development loads; otherwise the Unlock path with this level's key.
        if (GTR4 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GTR4";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GTR_Level4_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GTR_L5() {
        // Gate on GTR5; a locked level never reaches LevelLoader.
        if (GTR5 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GTR5";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GTR_Level5_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GTR_L6() {
        // Gate on GTR6, the last GTR level.
        if (GTR6 > 0  || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GTR6";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GTR_Level6_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    ////GOLF CAR LEVEL SELECT
    public void GolfCar_L1() {
        // The first golf level loads unconditionally, like GTR_L1.
        gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GolfCar_1";
        gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
    }
    public void GolfCar_L2() {
        // GolfCar2 above 0 or Development loads "Level_GolfCar_2"; otherwise Unlock receives this
        // level's key.
        if (GolfCar2 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GolfCar_2";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GolfCar_Level2_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GolfCar_L3() {
        // Gate on GolfCar3 with the same fallback to Unlock.
        if (GolfCar3 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GolfCar_3";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GolfCar_Level3_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GolfCar_L4() {
        // Gate on GolfCar4; note that the scene names here have an underscore before the number.
        if (GolfCar4 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GolfCar_4";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GolfCar_Level4_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GolfCar_L5() {
        // Gate on GolfCar5.
        if (GolfCar5 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GolfCar_5";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GolfCar_Level5_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void GolfCar_L6() {
        // Gate on GolfCar6, the last golf level.
        if (GolfCar6 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_GolfCar_6";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "GolfCar_Level6_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    ////AUDICAR LEVEL SELECT
    public void Audi1Car_L1() {
        // The first level of the third group loads with no check.
        gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_AudiCar1_1";
        gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
    }
    public void Audi1Car_L2() {
        // Audi1Car2 above 0 or Development loads the level; otherwise Unlock receives this level's
        // key and UPanel is called.
        if (Audi1Car2 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_AudiCar1_2";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "AudiCar1_Level2_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void Audi1Car_L3() {
        // Same gate for level 3 of this group.
        if (Audi1Car3 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_AudiCar1_3";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "AudiCar1_Level3_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void Audi1Car_L4() {
        // Same gate for level 4.
        if (Audi1Car4 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_AudiCar1_4";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "AudiCar1_Level4_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void Audi1Car_L5() {
        // Same gate for level 5.
        if (Audi1Car5 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_AudiCar1_5";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "AudiCar1_Level5_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
    public void Audi1Car_L6() {
        // Same gate for level 6, the last level button handled here.
        if (Audi1Car6 > 0 || Development) {
            gameObject.GetComponent<LevelLoader>().LevelLoad = "Level_AudiCar1_6";
            gameObject.GetComponent<LevelLoader>().StartCoroutine("All_Level");
        }
        else {
            gameObject.GetComponent<Unlock>().LevelName = "AudiCar1_Level6_Position";
            gameObject.GetComponent<Unlock>().UPanel();
        }
    }
}
