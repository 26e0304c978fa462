/*
 * Holds the player's progress (money, credit, XP, unlock flags, play time, name) as float and
 * string fields, loads it from PlayerPrefs in Awake, writes it back from Update whenever SaveON is
 * raised, and wipes it when Restart is set to 1 or 2. Awake also detects the platform ("m" for
 * iOS/Android, "p" for Mac/Windows) and uses it with the scene name to show or hide controls. In
 * menu scenes it turns stored race positions into values on the UI component. A graphics switch
 * kept under the "SGS" key turns post-processing and antialiasing on or off. Coroutines post
 * online status, play time and name checks to a remote server as WWW form requests. Update runs
 * every frame to mirror money on screen, store finishing times and raise Level from XP thresholds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.PostProcessing;
using UnityEngine.UI;

public class Save : MonoBehaviour {

    //Saving Data//
	public float Money;
	/// <summary>
	/// Persisted under "Credit" and shown unformatted in the menu's CreditT text.
	/// </summary>
	public float Credit;
	/// <summary>
	/// The player's car; DamageSystem, MainLevel, Mobile_InputManager and GTRAch are fetched from
	/// it, so it must be assigned in any scene that reaches those paths.
	/// </summary>
	public GameObject CurrentCar;
	/// <summary>
	/// Awake overwrites this with "m" or "p" from SystemInfo.operatingSystem; for any other OS
	/// string it keeps its inspector value.
	/// </summary>
	public string DeviceOS;
	[HideInInspector]   
	public float FirstTime=1; 
	[HideInInspector]   
	public GameObject LoadingScreenText;
	/// <summary>
	/// Awake activates Control_1 or Control_2 on mobile in Level scenes when Control is 1 or 2.
	/// </summary>
	public GameObject Control_1;
	public GameObject Control_2;
	public GameObject Control_3;
	/// <summary>
	/// Not loaded from PlayerPrefs; each scene starts from the inspector value, and Update climbs
	/// it from XP.
	/// </summary>
	public float Level;
	public float XP;
	/// <summary>
	/// XP needed for the next level, set by the threshold chain in Update.
	/// </summary>
	public float MXP;
	/// <summary>
	/// "1" after ActivateUser posts and "0" after DeactivateUser; it is persisted and reloaded, so
	/// a stored "1" stops ActivateUser from posting again until a deactivation runs.
	/// </summary>
	private string UserActive;
	/// <summary>
	/// Survives both kinds of reset because it is written back right after PlayerPrefs.DeleteAll.
	/// </summary>
	public float Adverts;
    /// <summary>
    /// Lock for the graphics toggle: true from the moment SGS flips the setting until 0.1 s after
    /// SetGS has applied it, so calls in that window are ignored.
    /// </summary>
    public bool Once;
    //Settings//
    [HideInInspector]
    public float Music;
	[HideInInspector]   
	public float Sound;
	[HideInInspector]   
	public float Control;
	[HideInInspector]   
	public GameObject PPS;
	/// <summary>
	/// One-shot request: the next Update writes every saved field and clears it.
	/// </summary>
	public bool SaveON;
	/// <summary>
	/// 1 or 2 triggers a full wipe on the next Update; see the reset branches there.
	/// </summary>
	public float Restart;

	//Car Skins//
	[HideInInspector]   
	public GameObject MoneyT;
	[HideInInspector]   
	public GameObject CreditT;
	/// <summary>
	/// Overridden in Awake by the scene name (Golf 1, Audi 2, GTR 3) or, in Free Level scenes, by
	/// the stored value.
	/// </summary>
	public float CarNumber;
	/// <summary>
	/// The unlock flags below are each saved under a PlayerPrefs key; the special-skin keys are
	/// "SpecialSkinN" and the interior keys "InteriorN", not the field names.
	/// </summary>
	[HideInInspector]
	public float Skin1;
	[HideInInspector]
	public float Skin2;
	[HideInInspector]
	public float Skin3;
	[HideInInspector]
	public float Skin4;
	[HideInInspector]
	public float Skin5;
	[HideInInspector]
	public float Skin6;
	[HideInInspector]
	public float Skin7;
	[HideInInspector]
	public float Special_Skin1;
	[HideInInspector]
	public float Special_Skin2;
	[HideInInspector]
	public float Special_Skin3;
	[HideInInspector]
	public float Special_Skin4;
	//Car Interriors//
	[HideInInspector]
	public float Interiror1;
	[HideInInspector]
	public float Interiror2;
	[HideInInspector]
	public float Interiror3;
	[HideInInspector]
	public float Interiror4;
	[HideInInspector]
	public float Interiror5;
	[HideInInspector]
	public float CT1;
	[HideInInspector]
	public float CT2;
	[HideInInspector]
	public float CT3;

	[HideInInspector]
	public float AudiCar1;
	[HideInInspector]
	public float GTRCar;
	/// <summary>
	/// An empty name means none is registered: ActivateUser, DeactivateUser and the SendTime posts
	/// all skip while it is empty.
	/// </summary>
	public string PlayersName;
	/// <summary>
	/// Seconds of play added each frame in Update, written to "TimePlayed" every frame, and set
	/// back to 0 after the server answers a SendTime post.
	/// </summary>
	public float TimePlayed;



    //Save that the game has been run for the first time//
    public void FirstTimeSave() {
        // Stores the flag both in the field and in PlayerPrefs.
        FirstTime = 1;
        PlayerPrefs.SetFloat("FirstTime", FirstTime);
    }

    //Repair Damage//
    public void RepairCar() {
        // Damage repair is handled by the DamageSystem on the current car.
        CurrentCar.GetComponent<DamageSystem>().RepairCar();
    }
    
    //Choose Weather player wants better graphics or not//
	public void SGS() {
        // Flips the stored SGS value: 0 becomes 1 and any other value becomes 0. It sets Once
        // before starting SetGS so a second call in the same frame cannot flip it back.
        if(Once == false) {
            if(PlayerPrefs.GetFloat("SGS")==0) {
				PlayerPrefs.SetFloat("SGS", 1);
			}
			else{
				PlayerPrefs.SetFloat("SGS", 0);  
			}
			
			Once=true;
			
            StartCoroutine (SetGS());
     
        }
    }
	/// <summary>
	/// Applies the stored SGS value without changing it; Awake calls it directly to restore the
	/// setting on scene load. SGS 0 turns post-processing off and raises MSAA by quality level; any
	/// other value turns post-processing on and sets MSAA to 0.
	/// </summary>
	IEnumerator SetGS() {
        Once = true;
		if(PlayerPrefs.GetFloat("SGS")==0){
			
			gameObject.GetComponent<PostProcessingBehaviour>().enabled=false;
		    // Camera2 is optional; it is switched off only if a GameObject of that name exists.
		    if(GameObject.Find("Camera2") != null) { GameObject.Find("Camera2").GetComponent<PostProcessingBehaviour>().enabled=false; }
			// Setting Toggle.isOn raises onValueChanged when the value changes; Once is already
			// true here, so an SGS call reached that way returns without flipping again.
			if(Application.loadedLevelName=="2.Menu"){
				PPS.GetComponent<Toggle>().isOn=false;
			}
			// Quality levels 3, 4 and 5 give 2x, 4x and 8x MSAA; for example level 4 gives 4. At
			// any other level antiAliasing is left unchanged.
			if(QualitySettings.GetQualityLevel()==3){
				QualitySettings.antiAliasing=2;
			}
			if(QualitySettings.GetQualityLevel()==4){
				QualitySettings.antiAliasing=4;
			}
			if(QualitySettings.GetQualityLevel()==5){
				QualitySettings.antiAliasing=8;
			}
		}
		else{
			gameObject.GetComponent<PostProcessingBehaviour>().enabled=true;
			if(DeviceOS=="m"){
				// On mobile, turning post-processing on also shows the UI component's warning.
				gameObject.GetComponent<UI>().ShowWarning();
			}
			if(Application.loadedLevelName=="2.Menu"){
				PPS.GetComponent<Toggle>().isOn=true;
			}
			QualitySettings.antiAliasing=0;
		}
		// The lock is released only after this short delay.
		yield return new WaitForSeconds(0.1f);
		Once=false;

	}

    //Show how many players online//
	public IEnumerator ActivateUser() {

		// Skips the post when no name is set or the user is already marked active. The flag is set
		// and stored before the request, and the reply is never read.
		if(PlayersName != string.Empty && UserActive!="1"){
		UserActive="1";
		PlayerPrefs.SetString("UserActive", UserActive);
			
		WWWForm Form = new WWWForm ();

		Form.AddField ("player_name", PlayersName);
		Form.AddField ("onlinecheck", UserActive);
		Form.AddField ("devicefrom", DeviceOS);
		// Posts the name, the "1" flag and the device code, then waits for the request to finish.
		WWW w = new WWW ("https://game-stats.example/CS_17/live/playeronline.php", Form);
		yield return w;
		}
	}
	/// <summary>
	/// Unlike ActivateUser, this posts whenever a name exists, whatever the current flag.
	/// </summary>
	public IEnumerator DeactivateUser() {

		if(PlayersName != string.Empty){
			
			UserActive="0";
			PlayerPrefs.SetString("UserActive", UserActive);

			
			WWWForm Form = new WWWForm ();
			
			Form.AddField ("player_name", PlayersName);
			Form.AddField ("onlinecheck", UserActive);
			Form.AddField ("devicefrom", DeviceOS);
			WWW w = new WWW ("https://game-stats.example/CS_17/live/playeronline.php", Form);
			yield return w;
		}
	}
	/// <summary>
	/// Marks the player offline when the application quits.
	/// </summary>
	void OnApplicationQuit(){
		StartCoroutine (DeactivateUser());
	}
	/// <summary>
	/// Pausing posts offline and resuming posts online; deactivation stores "0", so the later
	/// ActivateUser is not blocked by its "1" check.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus == true) {
			
			StartCoroutine (DeactivateUser());
			
		} 
		else {
			StartCoroutine (ActivateUser());
		}
	}

	/// <summary>
	/// Runs after Awake, so DeviceOS and Control are already set. On mobile in Level scenes, unless
	/// Control is 3, the SteerPivot wheel is wired to the car's Mobile_InputManager.
	/// </summary>
	void Start () {

        //Mobile//
		StartCoroutine (ActivateUser());
		if (DeviceOS == "m" && Control != 3 && Application.loadedLevelName.Contains ("Level")){
			GameObject.Find("SteerPivot").GetComponent<SteeringWheel>().carController= CurrentCar.GetComponent<Mobile_InputManager>();
		}

	}
	void Update () {

		// In Free scenes on PC without split screen, car selection is chosen again every frame
		// from the joystick count. With Control 1 one joystick is enough for SelectCar_; otherwise
		// more than two are needed, so two joysticks with Control 2 give SelectCar_2.
		if (Application.loadedLevelName.Contains ("Free") && DeviceOS=="p" && gameObject.GetComponent<FreeLevelUI>().SplitScreen==false) {
			if (Control == 1) {
				if (Input.GetJoystickNames ().Length > 0) {
					gameObject.GetComponent<FreeLevelUI> ().SelectCar_ ();
				} else {
					gameObject.GetComponent<FreeLevelUI> ().SelectCar_2 ();
				}
			}
			else {
				if (Input.GetJoystickNames ().Length > 2) {
					gameObject.GetComponent<FreeLevelUI> ().SelectCar_ ();
				} else {
					gameObject.GetComponent<FreeLevelUI> ().SelectCar_2 ();
				}
			}
		}

        // Play time is stored every frame, not only when SaveON is set.
        PlayerPrefs.SetFloat("TimePlayed", TimePlayed);

        //Menu Saving//
        if (Application.loadedLevelName.Contains ("Menu")) {
			// "f0" rounds to a whole number, so 1234.6 shows as "1235".
			MoneyT.GetComponent<Text>().text = Money.ToString("f0");
			CreditT.GetComponent<Text>().text=Credit.ToString();
		}

        //Level Time Saving//
		if (Application.loadedLevelName.Contains("Level_") && CurrentCar.GetComponent<MainLevel> ().Finish == true) {
			
			// Runs on every frame while the finish flag stays true; the position key is the
			// level's LevelsName plus "Position".
			PlayerPrefs.SetFloat(CurrentCar.GetComponent<MainLevel> ().LevelsName + "Position", CurrentCar.GetComponent<MainLevel>().Position);

			// A stored best time of 0 counts as none, so the first finish is always stored and
			// later ones only if faster. For example, stored 95.2 and a new 90.1 replace it, while
			// a new 100 leaves it.
			if (PlayerPrefs.GetFloat(CurrentCar.GetComponent<MainLevel> ().LevelsName + "BestTime") !=0) {
				if (CurrentCar.GetComponent<MainLevel> ().PlayersTime < PlayerPrefs.GetFloat(CurrentCar.GetComponent<MainLevel> ().LevelsName + "BestTime")) {
					PlayerPrefs.SetFloat(CurrentCar.GetComponent<MainLevel> ().LevelsName + "BestTime", CurrentCar.GetComponent<MainLevel> ().PlayersTime);
				}
			} else {
				
				PlayerPrefs.SetFloat(CurrentCar.GetComponent<MainLevel> ().LevelsName + "BestTime", CurrentCar.GetComponent<MainLevel> ().PlayersTime);
			}
		}
        //Reset//
		if(Restart == 1) {
		// Full wipe: all PlayerPrefs are deleted and the fields zeroed. Adverts and a
		// RestartAllData flag for ResetData are written back, the player is posted offline and the
		// scene is reloaded. PlayersName is not written back, so after the reload no name is
		// loaded.
		PlayerPrefs.DeleteAll();
		XP=0;
		Money=0;
		Credit=0;
		TimePlayed=0;
		Music=0;
		Sound=0;
		Skin1=0;
		Skin2=0;
		Skin3=0;
		Skin4=0;
		Skin5=0;
		Skin6=0;
		Skin7=0;
		Special_Skin1=0;
		Special_Skin2=0;
		Special_Skin3=0;
		Special_Skin4=0;
		Interiror1=0;
		Interiror2=0;
		Interiror3=0;
		Interiror4=0;
		Interiror5=0;
		AudiCar1=0;
		GTRCar=0;
		CT1=0;
		CT2=0;
		CT3=0;
		Restart=0;
		PlayerPrefs.SetFloat("RestartAllData", 1);
		PlayerPrefs.SetFloat("Adverts", Adverts);
		StartCoroutine (DeactivateUser());
		Application.LoadLevel (Application.loadedLevel);
		}

		if(Restart == 2) {
			// Same wipe as Restart 1, but the name is kept by writing it back, and no offline post
			// is sent.
			PlayerPrefs.DeleteAll();
			XP=0;
			Money=0;
			Credit=0;
			TimePlayed=0;
			Music=0;
			Sound=0;
			Skin1=0;
			Skin2=0;
			Skin3=0;
			Skin4=0;
			Skin5=0;
			Skin6=0;
			Skin7=0;
			Special_Skin1=0;
			Special_Skin2=0;
			Special_Skin3=0;
			Special_Skin4=0;
			Interiror1=0;
			Interiror2=0;
			Interiror3=0;
			Interiror4=0;
			Interiror5=0;
			AudiCar1=0;
			GTRCar=0;
			CT1=0;
			CT2=0;
			CT3=0;
			Restart=0;
			PlayerPrefs.SetFloat("RestartAllData", 1);
			PlayerPrefs.SetString("PlayersName", PlayersName);
			PlayerPrefs.SetFloat("Adverts", Adverts);
			Application.LoadLevel (Application.loadedLevel);
		}


        //Saving//
		if (SaveON == true) {
			// Writes each saved field once per request. Level is not among them because Update
			// recomputes it from XP; TimePlayed is written every frame elsewhere.
			PlayerPrefs.SetFloat("XP",XP);
			PlayerPrefs.SetFloat("Money",Money);
			PlayerPrefs.SetFloat("Credit",Credit);
			PlayerPrefs.SetFloat("Sound",Sound);
			PlayerPrefs.SetFloat("Music",Music);
			PlayerPrefs.SetFloat("Control",Control);
			PlayerPrefs.SetFloat("Skin1",Skin1);
			PlayerPrefs.SetFloat("Skin2",Skin2);
			PlayerPrefs.SetFloat("Skin3",Skin3);
			PlayerPrefs.SetFloat("Skin4",Skin4);
			PlayerPrefs.SetFloat("Skin5",Skin5);
			PlayerPrefs.SetFloat("Skin6",Skin6);
			PlayerPrefs.SetFloat("Skin7",Skin7);
			PlayerPrefs.SetFloat("SpecialSkin1",Special_Skin1);
			PlayerPrefs.SetFloat("SpecialSkin2",Special_Skin2);
			PlayerPrefs.SetFloat("SpecialSkin3",Special_Skin3);
			PlayerPrefs.SetFloat("SpecialSkin4",Special_Skin4);
			PlayerPrefs.SetFloat("Interior1",Interiror1);
			PlayerPrefs.SetFloat("Interior2",Interiror2);
			PlayerPrefs.SetFloat("Interior3",Interiror3);
			PlayerPrefs.SetFloat("Interior4",Interiror4);
			PlayerPrefs.SetFloat("Interior5",Interiror5);
			PlayerPrefs.SetFloat("AudiCar1",AudiCar1);
			PlayerPrefs.SetFloat("GTRCar",GTRCar);
			PlayerPrefs.SetFloat("CT1",CT1);
			PlayerPrefs.SetFloat("CT2",CT2);
			PlayerPrefs.SetFloat("CT3",CT3);
			PlayerPrefs.SetString("PlayersName", PlayersName);
			PlayerPrefs.SetFloat("CarNumber",CarNumber);
			PlayerPrefs.SetFloat("Adverts",Adverts);
			SaveON=false;
		}

        //Level Upgrade//
		//Easy//
		if (Level == 0) {
			// The level checks are separate ifs, not else-ifs, so one frame can climb several
			// levels. With XP 1300 and Level 0, Level becomes 1 and then 2, LevelReached runs
			// twice, and MXP ends at 2100. No block covers Level 9, so MXP stays 17900 there.
			MXP =500;
			if (XP >= MXP ) {
				Level = 1;
				LevelReached();
			}
		}
		//Medium//
		if (Level == 1) {
			MXP =1200;
			if (XP >= MXP ) {
				Level = 2;
				LevelReached();
			}
		}
		//Hard//
		if (Level == 2) {
			MXP =2100;
			if (XP >= MXP ) {
				Level = 3;
				LevelReached();
			}
		}
		//Very Hard//
		if (Level == 3) {
			MXP=3200;
			if (XP >=MXP ) {
				Level = 4;
				LevelReached();
			}
		}
		//Insane//
	
		if (Level == 4) {
			MXP = 4600;
			if (XP >=MXP) {
				Level = 5;
				LevelReached();
			}
		}
		//God-Like//
		if (Level == 5) {
			MXP = 6800;
			if (XP >= MXP ) {
				Level = 6;
				LevelReached();
			}
		}
		//God-Like(All free)//
		if (Level == 6) {
			MXP =9500;
			if (XP >= MXP ) {
				Level = 7;
				LevelReached();
			}
		}
		if (Level == 7) {
			MXP =13300;
			if (XP >= MXP ) {
				Level = 8;
				LevelReached();
			}
		}
		if (Level == 8) {
			MXP = 17900;
			if (XP >=MXP) {
				Level = 9;
				LevelReached();
			}
		}

		// Added after the save above, so the value stored this frame lags by one frame's delta.
		TimePlayed+=Time.deltaTime;
	}


    //Set Users Name//
	public void SetName(){
		// Entry point for UI events, which cannot start the coroutine themselves.
		StartCoroutine(Name());
	}
	public IEnumerator Name() {

		// The typed name becomes PlayersName only once the server accepts it.
		string NewName = GameObject.Find("InputField").gameObject.GetComponent<InputField>().text;

		// Empty input returns at once without any message.
		if (NewName != string.Empty) {

			WWWForm Form = new WWWForm ();
			Form.AddField ("player_name", NewName);
			Form.AddField ("devicefrom", DeviceOS);
			WWW w = new WWW ("https://game-stats.example/CS_17/live/check_username.php", Form);
			yield return w;

			// "User Exists!" shows the duplicate error, and an empty reply is treated as no
			// connection. Any other text accepts the name: it is saved on the next Update, the UI
			// is hidden and an online post is attempted.
			if(w.text != "User Exists!"){

			if(w.text != string.Empty){
					PlayersName = NewName;
					SaveON=true;
					gameObject.GetComponent<UI>().Hide();
					StartCoroutine (ActivateUser());
				}else{
					GameObject.Find("ErrorText").gameObject.GetComponent<Text>().text="Sorry but you havent got internet connection :(";
				}
			}else{
				GameObject.Find("ErrorText").gameObject.GetComponent<Text>().text="Sorry but that user is already exists :(";
			}
		}
	}
    //When Player Reaches a new Level//
	public void LevelReached(){
		// Level-up feedback exists only in Free Level scenes; elsewhere the call does nothing.
		if (Application.loadedLevelName.Contains ("Free Level")) {
			gameObject.GetComponent<FreeLevelUI> ().LevelReached ();
		}
	}
	//Timer//
	public IEnumerator SendTime() {
		// Repeats forever by starting a new copy of itself each round. With no name it rechecks
		// every 10 s; with a name it waits 20 s in all, then posts.
		yield return new WaitForSeconds (10);

		if (PlayersName != string.Empty) {

			yield return new WaitForSeconds (10);
			
			WWWForm Form = new WWWForm ();
			
			Form.AddField ("player_name", PlayersName);
			Form.AddField("time",TimePlayed.ToString());
			Form.AddField("devicefrom", DeviceOS);
			WWW w = new WWW ("https://game-stats.example/CS_17/live/time_spent_open.php", Form);
			yield return w;
			
			// A non-empty reply resets TimePlayed, so each accepted post reports the time since
			// the last accepted one.
			if(w.text != string.Empty){
				TimePlayed=0;
			}
			StartCoroutine (SendTime ());
		} else {
			StartCoroutine (SendTime ());
		}
	}
	/// <summary>
	/// Order matters: Control is read before the UI setup that uses it, and the per-scene CarNumber
	/// rules come after the general load so they override it.
	/// </summary>
	void Awake () {

		// Applies the stored graphics setting to this scene without flipping it.
		StartCoroutine (SetGS());
		Control = PlayerPrefs.GetFloat ("Control");
		
		//Check Platform//
		if (SystemInfo.operatingSystem.Contains ("iOS") || SystemInfo.operatingSystem.Contains("Android")) {
			DeviceOS ="m";
		}
		// Checked after the mobile test, so on an OS string matching both, "p" wins.
		if (SystemInfo.operatingSystem.Contains ("Mac") || SystemInfo.operatingSystem.Contains("Windows")) {
			DeviceOS="p";
		}

		// Starts the endless play-time reporting loop.
		StartCoroutine (SendTime());

		//Mobile Controls//
		if (Application.loadedLevelName.Contains("Level")) {
			// On a fresh install Control is still 0 here, since the default of 1 is applied at the
			// end of Awake, so neither object is activated then.
			if (DeviceOS == "m") {
				if (Control == 1) {
					Control_1.SetActive (true);
				}
				if (Control == 2) {
					Control_2.SetActive (true);
				}
			}
			if (DeviceOS == "p") {
				// Repair and Back.B are hidden only if present; CameraSwitch is looked up with no
				// presence check.
				if(GameObject.Find ("Repair")){
					GameObject.Find ("Repair").gameObject.SetActive (false);
				}
				if (GameObject.Find ("Back.B")) {
					GameObject.Find("Back.B").gameObject.SetActive(false);
				}
				GameObject.Find("CameraSwitch").gameObject.SetActive(false);
			}
		}

        //Menu//
		if (Application.loadedLevelName.Contains ("Menu")) {
			if (DeviceOS == "p") {
				GameObject.Find ("MobileControl").gameObject.SetActive (false);
			}
			if (DeviceOS == "m") {
				LoadingScreenText.SetActive (false);
				GameObject.Find ("PC-Control").gameObject.SetActive (false);
			}
		}

        //Level Reset for best time//
		if (Application.loadedLevelName.Contains ("Level_")) {
			// A level never finished gives 0 for both values, the same as no record.
			CurrentCar.GetComponent<MainLevel>().BestTime = PlayerPrefs.GetFloat(CurrentCar.GetComponent<MainLevel>().LevelsName + "BestTime");
			CurrentCar.GetComponent<MainLevel>().Position = PlayerPrefs.GetFloat(CurrentCar.GetComponent<MainLevel> ().LevelsName + "Position");
		}
        if(Application.loadedLevelName.Contains("Menu"))
        {
            SelectLevelUI();
        }
        
        //Load Data//
		XP = PlayerPrefs.GetFloat ("XP");
		Money = PlayerPrefs.GetFloat ("Money");
		Credit = PlayerPrefs.GetFloat ("Credit");
		TimePlayed = PlayerPrefs.GetFloat ("TimePlayed");
		Adverts = PlayerPrefs.GetFloat ("Adverts");
		Music = PlayerPrefs.GetFloat ("Music");
		Sound = PlayerPrefs.GetFloat ("Sound");
		CarNumber = PlayerPrefs.GetFloat ("CarNumber");
		Skin1 = PlayerPrefs.GetFloat ("Skin1");
		Skin2 = PlayerPrefs.GetFloat ("Skin2");
		Skin3 = PlayerPrefs.GetFloat ("Skin3");
		Skin4 = PlayerPrefs.GetFloat ("Skin4");
		Skin5 = PlayerPrefs.GetFloat ("Skin5");
		Skin6 = PlayerPrefs.GetFloat ("Skin6");
		Skin7 = PlayerPrefs.GetFloat ("Skin7");
		Special_Skin1 = PlayerPrefs.GetFloat ("SpecialSkin1");
		Special_Skin2 = PlayerPrefs.GetFloat ("SpecialSkin2");
		Special_Skin3 = PlayerPrefs.GetFloat ("SpecialSkin3");
		Special_Skin4 = PlayerPrefs.GetFloat ("SpecialSkin4");
		Interiror1 = PlayerPrefs.GetFloat ("Interior1");
		Interiror2 = PlayerPrefs.GetFloat ("Interior2");
		Interiror3 = PlayerPrefs.GetFloat ("Interior3");
		Interiror4 = PlayerPrefs.GetFloat ("Interior4");
		Interiror5 = PlayerPrefs.GetFloat ("Interior5");
		UserActive = PlayerPrefs.GetString ("UserActive");
		AudiCar1 = PlayerPrefs.GetFloat ("AudiCar1");
		GTRCar = PlayerPrefs.GetFloat ("GTRCar");
		CT1 = PlayerPrefs.GetFloat ("CT1");
		CT2 = PlayerPrefs.GetFloat ("CT2");
		CT3 = PlayerPrefs.GetFloat ("CT3");
		PlayersName = PlayerPrefs.GetString ("PlayersName");
		FirstTime = PlayerPrefs.GetFloat ("FirstTime");
		
		//Select Car Skin Depends on car//
		if (Application.loadedLevelName.Contains ("Golf")) {
			// The checks run in order, so if the scene name holds more than one car name the last
			// match wins.
			CarNumber = 1;
			gameObject.GetComponent<SmoothCameraFollow> ().CarNumber = 1;
		}
		if (Application.loadedLevelName.Contains ("GTR")) {
			CarNumber = 3;
			gameObject.GetComponent<SmoothCameraFollow> ().CarNumber = 3;
		}
		if (Application.loadedLevelName.Contains ("Audi")) {
			CarNumber = 2;
			gameObject.GetComponent<SmoothCameraFollow> ().CarNumber = 2;
		}

		if (Application.loadedLevelName.Contains ("Free Level")) {
			// Free Level scenes keep the stored car, then FreeLevelUI builds its cars from it.
			CarNumber = PlayerPrefs.GetFloat ("CarNumber");
			gameObject.GetComponent<FreeLevelUI> ().LoadCars ();
		}

		if (Application.loadedLevelName.Contains ("Menu")) {
			// Settings receives Control before the 0-to-1 default below, so it gets 0 when nothing
			// has been stored.
			gameObject.GetComponent<Settings> ().Control = Control;

		}
		
		
		//Make Mobile default control as Gyroscope//
		if (Control == 0) {
			Control = 1;
		}
	}
	/// <summary>
	/// For each car series and race 1 to 6, reads the stored position. A position from 1 to 3
	/// unlocks the next race by setting its slot to 1 and gives the current slot a value. Race 1
	/// maps 3rd, 2nd, 1st to 1, 2, 3; races 2 to 6 map them to 4, 3, 2. A position of exactly 5
	/// sets the slot to 1. Later blocks can overwrite a slot: race 1 in 1st sets GTR2 to 1, then
	/// race 2 in 1st sets GTR2 to 2 and GTR3 to 1.
	/// </summary>
	public void SelectLevelUI(){
        //GTR Car Race//
		if (PlayerPrefs.GetFloat ("GTR_Level1_Position") < 4 && PlayerPrefs.GetFloat ("GTR_Level1_Position") != 0) {
			gameObject.GetComponent<UI> ().GTR2 = 1;
			gameObject.GetComponent<UI> ().GTR1 = 1;
			if (PlayerPrefs.GetFloat ("GTR_Level1_Position") < 3) {
				gameObject.GetComponent<UI> ().GTR1 = 2;
				if (PlayerPrefs.GetFloat ("GTR_Level1_Position") < 2) {
					gameObject.GetComponent<UI> ().GTR1 = 3;
				}
			}
		}
        //Level 2//
		if (PlayerPrefs.GetFloat ("GTR_Level2_Position") < 4 && PlayerPrefs.GetFloat ("GTR_Level2_Position") != 0) {
			// Any other position, such as 0 or 4, leaves the UI values untouched.
			gameObject.GetComponent<UI> ().GTR3 = 1;
			gameObject.GetComponent<UI> ().GTR2 = 4;
			if (PlayerPrefs.GetFloat ("GTR_Level2_Position") < 3) {
				gameObject.GetComponent<UI> ().GTR2 = 3;
				if (PlayerPrefs.GetFloat ("GTR_Level2_Position") < 2) {
					gameObject.GetComponent<UI> ().GTR2 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GTR_Level2_Position") == 5) {
			gameObject.GetComponent<UI> ().GTR2 = 1;
		}
        //Level 3//
		if (PlayerPrefs.GetFloat ("GTR_Level3_Position") < 4 && PlayerPrefs.GetFloat ("GTR_Level3_Position") != 0) {
			gameObject.GetComponent<UI> ().GTR4 = 1;
			gameObject.GetComponent<UI> ().GTR3 = 4;
			if (PlayerPrefs.GetFloat ("GTR_Level3_Position") < 3) {
				gameObject.GetComponent<UI> ().GTR3 = 3;
				if (PlayerPrefs.GetFloat ("GTR_Level3_Position") < 2) {
					gameObject.GetComponent<UI> ().GTR3 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GTR_Level3_Position") == 5) {
			gameObject.GetComponent<UI> ().GTR3 = 1;
		}
        //Level 4//
		if (PlayerPrefs.GetFloat ("GTR_Level4_Position") < 4 && PlayerPrefs.GetFloat ("GTR_Level4_Position") != 0) {
			gameObject.GetComponent<UI> ().GTR5 = 1;
			gameObject.GetComponent<UI> ().GTR4 = 4;
			if (PlayerPrefs.GetFloat ("GTR_Level4_Position") < 3) {
				gameObject.GetComponent<UI> ().GTR4 = 3;
				if (PlayerPrefs.GetFloat ("GTR_Level4_Position") < 2) {
					gameObject.GetComponent<UI> ().GTR4 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GTR_Level4_Position") == 5) {
			gameObject.GetComponent<UI> ().GTR4 = 1;
		}
        //Level 5//
		if (PlayerPrefs.GetFloat ("GTR_Level5_Position") < 4 && PlayerPrefs.GetFloat ("GTR_Level5_Position") != 0) {
			gameObject.GetComponent<UI> ().GTR6 = 1;
			gameObject.GetComponent<UI> ().GTR5 = 4;
			if (PlayerPrefs.GetFloat ("GTR_Level5_Position") < 3) {
				gameObject.GetComponent<UI> ().GTR5 = 3;
				if (PlayerPrefs.GetFloat ("GTR_Level5_Position") < 2) {
					gameObject.GetComponent<UI> ().GTR5 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GTR_Level5_Position") == 5) {
			gameObject.GetComponent<UI> ().GTR5 = 1;
		}
        //Level 6//
		if (PlayerPrefs.GetFloat ("GTR_Level6_Position") < 4 && PlayerPrefs.GetFloat ("GTR_Level6_Position") != 0) {
			// Race 6 has no next race, so nothing is unlocked here.
			gameObject.GetComponent<UI> ().GTR6 = 4;
			if (PlayerPrefs.GetFloat ("GTR_Level6_Position") < 3) {
				gameObject.GetComponent<UI> ().GTR6 = 3;
				if (PlayerPrefs.GetFloat ("GTR_Level6_Position") < 2) {
					gameObject.GetComponent<UI> ().GTR6 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GTR_Level6_Position") == 5) {
			gameObject.GetComponent<UI> ().GTR6 = 1;
		}
		//Golf car Race//
		if (PlayerPrefs.GetFloat ("GolfCar_Level1_Position") < 4 && PlayerPrefs.GetFloat ("GolfCar_Level1_Position") != 0) {
			gameObject.GetComponent<UI> ().GolfCar2 = 1;
			gameObject.GetComponent<UI> ().GolfCar1 = 1;
			if (PlayerPrefs.GetFloat ("GolfCar_Level1_Position") < 3) {
				gameObject.GetComponent<UI> ().GolfCar1 = 2;
				if (PlayerPrefs.GetFloat ("GolfCar_Level1_Position") < 2) {
					gameObject.GetComponent<UI> ().GolfCar1 = 3;
				}
			}
		}
		//Level 2//
		if (PlayerPrefs.GetFloat ("GolfCar_Level2_Position") < 4 && PlayerPrefs.GetFloat ("GolfCar_Level2_Position") != 0) {
			gameObject.GetComponent<UI> ().GolfCar3 = 1;
			gameObject.GetComponent<UI> ().GolfCar2 = 4;
			if (PlayerPrefs.GetFloat ("GolfCar_Level2_Position") < 3) {
				gameObject.GetComponent<UI> ().GolfCar2 = 3;
				if (PlayerPrefs.GetFloat ("GolfCar_Level2_Position") < 2) {
					gameObject.GetComponent<UI> ().GolfCar2 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GolfCar_Level2_Position") == 5) {
			gameObject.GetComponent<UI> ().GolfCar2 = 1;
		}
		//Level 3//
		if (PlayerPrefs.GetFloat ("GolfCar_Level3_Position") < 4 && PlayerPrefs.GetFloat ("GolfCar_Level3_Position") != 0) {
			gameObject.GetComponent<UI> ().GolfCar4 = 1;
			gameObject.GetComponent<UI> ().GolfCar3 = 4;
			if (PlayerPrefs.GetFloat ("GolfCar_Level3_Position") < 3) {
				gameObject.GetComponent<UI> ().GolfCar3 = 3;
				if (PlayerPrefs.GetFloat ("GolfCar_Level3_Position") < 2) {
					gameObject.GetComponent<UI> ().GolfCar3 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GolfCar_Level3_Position") == 5) {
			gameObject.GetComponent<UI> ().GolfCar3 = 1;
		}
		//Level 4//
		if (PlayerPrefs.GetFloat ("GolfCar_Level4_Position") < 4 && PlayerPrefs.GetFloat ("GolfCar_Level4_Position") != 0) {
			gameObject.GetComponent<UI> ().GolfCar5 = 1;
			gameObject.GetComponent<UI> ().GolfCar4 = 4;
			if (PlayerPrefs.GetFloat ("GolfCar_Level4_Position") < 3) {
				gameObject.GetComponent<UI> ().GolfCar4 = 3;
				if (PlayerPrefs.GetFloat ("GolfCar_Level4_Position") < 2) {
					gameObject.GetComponent<UI> ().GolfCar4 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GolfCar_Level4_Position") == 5) {
			gameObject.GetComponent<UI> ().GolfCar4 = 1;
		}
		//Level 5//
		if (PlayerPrefs.GetFloat ("GolfCar_Level5_Position") < 4 && PlayerPrefs.GetFloat ("GolfCar_Level5_Position") != 0) {
			gameObject.GetComponent<UI> ().GolfCar6 = 1;
			gameObject.GetComponent<UI> ().GolfCar5 = 4;
			if (PlayerPrefs.GetFloat ("GolfCar_Level5_Position") < 3) {
				gameObject.GetComponent<UI> ().GolfCar5 = 3;
				if (PlayerPrefs.GetFloat ("GolfCar_Level5_Position") < 2) {
					gameObject.GetComponent<UI> ().GolfCar5 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GolfCar_Level5_Position") == 5) {
			gameObject.GetComponent<UI> ().GolfCar5 = 1;
		}
		//Level 6//
		if (PlayerPrefs.GetFloat ("GolfCar_Level6_Position") < 4 && PlayerPrefs.GetFloat ("GolfCar_Level6_Position") != 0) {
			gameObject.GetComponent<UI> ().GolfCar6 = 4;
			if (PlayerPrefs.GetFloat ("GolfCar_Level6_Position") < 3) {
				gameObject.GetComponent<UI> ().GolfCar6 = 3;
				if (PlayerPrefs.GetFloat ("GolfCar_Level6_Position") < 2) {
					gameObject.GetComponent<UI> ().GolfCar6 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("GolfCar_Level6_Position") == 5) {
			gameObject.GetComponent<UI> ().GolfCar6 = 1;
		}
		//Audi Car Race//
		if (PlayerPrefs.GetFloat ("AudiCar1_Level1_Position") < 4 && PlayerPrefs.GetFloat ("AudiCar1_Level1_Position") != 0) {
			gameObject.GetComponent<UI> ().Audi1Car2 = 1;
			gameObject.GetComponent<UI> ().Audi1Car1 = 1;
			if (PlayerPrefs.GetFloat ("AudiCar1_Level1_Position") < 3) {
				gameObject.GetComponent<UI> ().Audi1Car1 = 2;
				if (PlayerPrefs.GetFloat ("AudiCar1_Level1_Position") < 2) {
					gameObject.GetComponent<UI> ().Audi1Car1 = 3;
				}
			}
		}
		//Level 2//
		if (PlayerPrefs.GetFloat ("AudiCar1_Level2_Position") < 4 && PlayerPrefs.GetFloat ("AudiCar1_Level2_Position") != 0) {
			gameObject.GetComponent<UI> ().Audi1Car3 = 1;
			gameObject.GetComponent<UI> ().Audi1Car2 = 4;
			if (PlayerPrefs.GetFloat ("AudiCar1_Level2_Position") < 3) {
				gameObject.GetComponent<UI> ().Audi1Car2 = 3;
				if (PlayerPrefs.GetFloat ("AudiCar1_Level2_Position") < 2) {
					gameObject.GetComponent<UI> ().Audi1Car2 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("AudiCar1_Level2_Position") == 5) {
			gameObject.GetComponent<UI> ().Audi1Car2 = 1;
		}
		//Level 3//
		if (PlayerPrefs.GetFloat ("AudiCar1_Level3_Position") < 4 && PlayerPrefs.GetFloat ("AudiCar1_Level3_Position") != 0) {
			gameObject.GetComponent<UI> ().Audi1Car4 = 1;
			gameObject.GetComponent<UI> ().Audi1Car3 = 4;
			if (PlayerPrefs.GetFloat ("AudiCar1_Level3_Position") < 3) {
				gameObject.GetComponent<UI> ().Audi1Car3 = 3;
				if (PlayerPrefs.GetFloat ("AudiCar1_Level3_Position") < 2) {
					gameObject.GetComponent<UI> ().Audi1Car3 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("AudiCar1_Level3_Position") == 5) {
			gameObject.GetComponent<UI> ().Audi1Car3 = 1;
		}
		//Level 4//
		if (PlayerPrefs.GetFloat ("AudiCar1_Level4_Position") < 4 && PlayerPrefs.GetFloat ("AudiCar1_Level4_Position") != 0) {
			gameObject.GetComponent<UI> ().Audi1Car5 = 1;
			gameObject.GetComponent<UI> ().Audi1Car4 = 4;
			if (PlayerPrefs.GetFloat ("AudiCar1_Level4_Position") < 3) {
				gameObject.GetComponent<UI> ().Audi1Car4 = 3;
				if (PlayerPrefs.GetFloat ("AudiCar1_Level4_Position") < 2) {
					gameObject.GetComponent<UI> ().Audi1Car4 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("AudiCar1_Level4_Position") == 5) {
			gameObject.GetComponent<UI> ().Audi1Car4 = 1;
		}
		//Level 5//
		if (PlayerPrefs.GetFloat ("AudiCar1_Level5_Position") < 4 && PlayerPrefs.GetFloat ("AudiCar1_Level5_Position") != 0) {
			gameObject.GetComponent<UI> ().Audi1Car6 = 1;
			gameObject.GetComponent<UI> ().Audi1Car5 = 4;
			if (PlayerPrefs.GetFloat ("AudiCar1_Level5_Position") < 3) {
				gameObject.GetComponent<UI> ().Audi1Car5 = 3;
				if (PlayerPrefs.GetFloat ("AudiCar1_Level5_Position") < 2) {
					gameObject.GetComponent<UI> ().Audi1Car5 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("AudiCar1_Level5_Position") == 5) {
			gameObject.GetComponent<UI> ().Audi1Car5 = 1;
		}
		//Level 6//
		if (PlayerPrefs.GetFloat ("AudiCar1_Level6_Position") < 4 && PlayerPrefs.GetFloat ("AudiCar1_Level6_Position") != 0) {
			gameObject.GetComponent<UI> ().Audi1Car6 = 4;
			if (PlayerPrefs.GetFloat ("AudiCar1_Level6_Position") < 3) {
				gameObject.GetComponent<UI> ().Audi1Car6 = 3;
				if (PlayerPrefs.GetFloat ("AudiCar1_Level6_Position") < 2) {
					gameObject.GetComponent<UI> ().Audi1Car6 = 2;
				}
			}
		} else if (PlayerPrefs.GetFloat ("AudiCar1_Level6_Position") == 5) {
			gameObject.GetComponent<UI> ().Audi1Car6 = 1;
			// Logs the stored position, which is 5 in this branch.
			Debug.Log(PlayerPrefs.GetFloat ("AudiCar1_Level6_Position").ToString());
		}
	}

    //Reset Data//
	public void ResetData(){
		// Handles the flag left by either reset: the first call afterwards restarts the car's
		// GTRAch component and clears the flag, so this runs once per reset.
		if(PlayerPrefs.GetFloat("RestartAllData")==1){
			CurrentCar.GetComponent<GTRAch>().Restart=true;
			PlayerPrefs.SetFloat("RestartAllData", 0);
		}
	}
}
