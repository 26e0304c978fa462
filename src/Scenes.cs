/*
 * Builds every scene of the game in code. Register pairs each scene name with a builder, in build
 * order: the intro, the menu, 18 levels (three cars with six levels each), the Free Level and the
 * Teaser. Builders create objects with Obj and UIObj and set the fields they need, then call Wire,
 * which fills each still-empty public field with a same-named scene object, a new UI element or a
 * blank asset. Wire skips fields that are already set and Named finds only objects already built,
 * so in each builder the explicit assignments and the objects come before Wire. The level scenes
 * and the Free Level share Car and DrivingScene.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.PostProcessing;

/// <summary>
/// The game's scenes, built in code and registered in build order, since the Unity scene files
/// are not part of these scripts. Each holds the objects that its scripts find by name or tag or
/// read through an inspector field, with blank placeholders for art and clips.
/// </summary>
public static class Scenes {

	// Builds the scenes as on a phone (DeviceOS "m") instead of a PC ("p").
	public static bool Phone;

	/// <summary>
	/// These parallel arrays are indexed by car number minus one: 1 is the Golf, 2 the Audi and 3
	/// the GTR. CarNames are the object names and LevelPrefix is used in level and panel names; for
	/// the Audi the two spellings differ.
	/// </summary>
	static readonly string[] CarNames = { "GolfCar", "Audi_Car1", "GTRCar" };
	static readonly string[] LevelPrefix = { "GolfCar", "AudiCar1", "GTR" };
	static readonly float[] Power = { 500, 550, 728 };
	static readonly float[] Torque = { 540, 600, 600 };
	// The spawn points that UnFlip puts each car back to.
	static readonly Vector3[] Spawn = { new Vector3 (2.92f, 7.02f, 1.1f), new Vector3 (2.73f, 7.02f, 1.1f), new Vector3 (3.4f, 7.6f, 1.09f) };

	public static void Register () {
		Player.Register ("1.Intro", IntroScene);
		Player.Register ("2.Menu", MenuScene);
		for (int car = 1; car <= 3; car++) {
			for (int n = 1; n <= 6; n++) {
				// Copies of the loop variables, so that each lambda builds its own car and level.
				// Closures over the shared `car` and `n` would all see the values after the loops,
				// 4 and 7.
				int c = car, level = n;
				Player.Register (LevelScene (car, n), () => BuildLevel (c, level));
			}
		}
		Player.Register ("Free Level", FreeScene);
		Player.Register ("Teaser", TeaserScene);
	}

	// The scene names that UI.cs loads.
	public static string LevelScene (int car, int n) {
		// For example, LevelScene(1, 2) gives "Level_GolfCar_2", while for car 3 it gives
		// "Level_GTR2" with no underscore before the number.
		if (car == 1) return "Level_GolfCar_" + n;
		if (car == 2) return "Level_AudiCar1_" + n;
		return "Level_GTR" + n;
	}

	static GameObject Obj (string name, GameObject parent, params Type[] types) {
		GameObject o = new GameObject (name, types);
		// With no parent, the object stays at the root of the scene.
		if (parent != null) o.transform.SetParent (parent.transform);
		return o;
	}

	// A UI element with the parts that the scripts reach on buttons, texts and panels, and `kids`
	// children for the lock overlays, medals and labels that they reach with GetChild.
	static GameObject UIObj (string name, GameObject parent, int kids = 0) {
		// Every UI element carries all five components, so whichever of them a script asks for is
		// present. The children are named "name.0", "name.1" and so on, and are themselves built
		// without children.
		GameObject o = Obj (name, parent, typeof(RectTransform), typeof(Image), typeof(Text), typeof(Button), typeof(Animation));
		for (int i = 0; i < kids; i++) {
			UIObj (name + "." + i, o);
		}
		return o;
	}

	static GameObject Hidden (GameObject o) {
		o.SetActive (false);
		return o;
	}

	static GameObject Named (string name) {
		// Scene objects include inactive ones, as Show's "(inactive)" output shows, so hidden
		// panels are found too. When names repeat, the first match is returned.
		return Player.SceneObjects ().FirstOrDefault (o => o.name == name);
	}

	// Fills the inspector fields that the scene left empty: objects by the field's name (made as a
	// UI element on the canvas where the scene has none, when a canvas is given), and blank
	// placeholders for sprites, textures, materials and clips.
	static void Wire (MonoBehaviour c, GameObject canvas) {
		// Only public instance fields are handled, and value-type fields match neither branch.
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			Type t = f.FieldType;
			// Fields that are already assigned stay untouched.
			if (f.GetValue (c) != null) continue;
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom (t)) {
				// A same-named object is preferred. Without one and with a canvas, a UI element
				// with two children is made under the canvas; with no canvas, the field stays
				// null.
				GameObject o = Named (f.Name) ?? (canvas != null ? UIObj (f.Name, canvas, 2) : null);
				// A component field takes that component from the object, adding one if it is
				// missing; for example, a Text field gets the UI element's own Text.
				if (o != null) f.SetValue (c, t == typeof(GameObject) ? (object)o : o.GetComponent (t) ?? o.AddComponent (t));
			} else if (t == typeof(Sprite) || t == typeof(Material) || t == typeof(AudioClip) || typeof(Texture).IsAssignableFrom (t)) {
				// A field declared as Texture gets a Texture2D, while Sprite, Material, AudioClip
				// and texture subtypes are made as their own type. Each asset is named after its
				// field.
				UnityEngine.Object a = (UnityEngine.Object)Activator.CreateInstance (t == typeof(Texture) ? typeof(Texture2D) : t);
				a.name = f.Name;
				f.SetValue (c, a);
			}
		}
	}

	/// <summary>
	/// Every main camera is tagged "MainCamera" and has Camera, PostProcessingBehaviour and
	/// Animation, followed by the scene's own scripts in the order given.
	/// </summary>
	static GameObject MainCamera (params Type[] types) {
		GameObject cam = Obj ("Main Camera", null, typeof(Camera), typeof(PostProcessingBehaviour), typeof(Animation));
		cam.tag = "MainCamera";
		foreach (Type t in types) {
			cam.AddComponent (t);
		}
		return cam;
	}

	static GameObject Canvas () {
		// The canvas is a full UI element as well, tagged "UI".
		GameObject canvas = UIObj ("Canvas", null);
		canvas.AddComponent<Canvas> ();
		canvas.tag = "UI";
		return canvas;
	}

	static void IntroScene () {
		// The intro's camera is named "Camera" and has no tag, so there is no "Main Camera" in
		// this scene.
		Obj ("Camera", null, typeof(Camera));
		GameObject logo = UIObj ("Intro", Canvas ());
		logo.AddComponent<RawImage> ();
		// Without a canvas, the Intro's empty fields can only get same-named objects or blank
		// assets.
		Wire (logo.AddComponent<Intro> (), null);
	}

	static void MenuScene () {
		GameObject canvas = Canvas ();
		UIObj ("Fade", canvas).GetComponent<Image> ().color = Color.black;
		UIObj ("IntroScreen", canvas);
		UIObj ("InputField", canvas).AddComponent<InputField> ();
		UIObj ("ErrorText", canvas);
		UIObj ("MobileControl", canvas);
		UIObj ("PC-Control", canvas);
		UIObj ("PPS", canvas).AddComponent<Toggle> ();
		// These panels start hidden.
		foreach (string name in new[] { "NewsPanel", "MainScreen", "Warning", "Colour_T", "LoadingScene", "UnlockPanel", "NameCheck", "PC_Control_Gamepad" }) {
			Hidden (UIObj (name, canvas));
		}
		GameObject levelPanel = UIObj ("Level_Panel", canvas);
		// Builds one panel per car, such as "GolfCar_LP", with six level buttons such as
		// "GolfCar_Level#1", each with two hidden children.
		foreach (string car in LevelPrefix) {
			GameObject panel = UIObj (car + "_LP", levelPanel);
			for (int n = 1; n <= 6; n++) {
				GameObject button = UIObj (car + "_Level#" + n, panel, 2);
				Hidden (button.transform.GetChild (0).gameObject);
				Hidden (button.transform.GetChild (1).gameObject);
			}
		}
		GameObject board = Hidden (UIObj ("ColourBoard", canvas));
		GameObject colours = UIObj ("ALLCOLOR", board);
		// The colour board gets 12 colours, 7 skins, 4 special skins and 4 colour types; each
		// skin-type entry has one child.
		for (int i = 1; i <= 12; i++) {
			UIObj ("Color_" + i, colours);
		}
		GameObject skins = Hidden (UIObj ("ALLSKIN", board));
		for (int i = 1; i <= 7; i++) {
			UIObj ("skin_" + i, skins, 1);
		}
		GameObject special = Hidden (UIObj ("ALLSPECIAL", board));
		for (int i = 1; i <= 4; i++) {
			UIObj ("Sskin_" + i, special, 1);
		}
		for (int i = 1; i <= 4; i++) {
			UIObj ("ColorType_" + i, board, 1);
		}
		UIObj ("SkinButton", board, 1);
		GameObject interior = Hidden (UIObj ("InteriorBoard", canvas));
		for (int i = 1; i <= 5; i++) {
			UIObj ("Interior_" + i, interior, 1);
		}
		GameObject garage = UIObj ("GarageSreen", canvas);
		// Places the garage screen 2105 units to the left of the rest of the UI.
		garage.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-2105, 0);
		UIObj ("StatsPanel", garage);
		UIObj ("VisualT", UIObj ("TuningB", garage)).GetComponent<Text> ().text = "Tuning";
		UIObj ("ColourT", UIObj ("ColourB", garage));
		UIObj ("BuyPanelText", UIObj ("BuyPanel", canvas));
		GameObject golf = Obj ("Golf", null);
		GameObject gtr = Obj ("GTR", null);
		GameObject audi = Obj ("Audi", null);

		// The menu camera gets all ten scripts, and each of them passes through Wire at the end of
		// this method.
		GameObject cam = MainCamera (typeof(Save), typeof(UI), typeof(CCM), typeof(VisualSave), typeof(VisualTuning), typeof(Settings), typeof(LevelLoader), typeof(Unlock), typeof(InAppPurchase), typeof(Advert));
		cam.transform.position = new Vector3 (0, 1, -6);
		// Where each camera clip ends: the main screen, the garage, low by the wheel and high
		// over the interior, and back to the garage from those two.
		Animation clips = cam.GetComponent<Animation> ();
		clips.ends ["Camera_2"] = cam.transform.position;
		clips.ends ["Camera_1"] = clips.ends ["Camera_4"] = clips.ends ["Camera_8"] = new Vector3 (2, 1.2f, -5);
		clips.ends ["Camera_3"] = new Vector3 (1.5f, 0.4f, -2);
		clips.ends ["Camera_7"] = new Vector3 (0.3f, 2.2f, -1);
		// Setting these fields before Wire stops it from making its own elements named after the
		// fields.
		cam.GetComponent<Settings> ().SettingsPanel = UIObj ("Settings", canvas);
		cam.GetComponent<Save> ().DeviceOS = Phone ? "m" : "p";
		UI ui = cam.GetComponent<UI> ();
		ui.Camera = cam;
		ui.ColourBoardObj = board;
		ui.InteriorBoardObj = interior;
		ui.InAppPurchase = UIObj ("In-app_Purchase", canvas);
		CCM ccm = cam.GetComponent<CCM> ();
		// CN starts at 1. Here c2 is the GTR and c3 the Audi, unlike the Golf, Audi, GTR order of
		// the arrays above.
		ccm.CN = 1;
		ccm.c1 = golf;
		ccm.c2 = gtr;
		ccm.c3 = audi;
		// These panels are found by the names built into Level_Panel above.
		ccm.GTR_LevelPanel = Named ("GTR_LP");
		ccm.GolfCar_LevelPanel = Named ("GolfCar_LP");
		ccm.AudiCar1_LevelPanel = Named ("AudiCar1_LP");
		ccm.CarPicture = UIObj ("Car_Picture", canvas);
		ccm.BuyButton_1 = UIObj ("BuyCar_1", canvas);
		ccm.BuyButton_2 = UIObj ("BuyCar_2", canvas);
		ccm.SpeedNumber = UIObj ("Speed_Number", canvas);
		cam.GetComponent<VisualTuning> ().Camera = cam;
		// Runs last, so only the fields left empty above are filled, and UI elements are made on
		// the canvas where no object has the field's name.
		foreach (MonoBehaviour c in cam.GetComponents<MonoBehaviour> ()) {
			Wire (c, canvas);
		}
	}

	// A car as the levels and the Free Level use it: engine, damage with its mesh, glass, wheels
	// and their trigger colliders, smoke and the sparks prefab.
	static GameObject Car (int car, GameObject achievement) {
		// The car root is tagged "Car" and carries the engine, sound, phone input and damage
		// components.
		GameObject c = Obj (CarNames [car - 1], null, typeof(Collider), typeof(Drivetrain), typeof(AudioSource), typeof(Mobile_InputManager), typeof(DamageSystem));
		c.tag = "Car";
		c.transform.position = Spawn [car - 1];
		c.transform.rotation = Quaternion.Euler (0, 90, 0);
		c.GetComponent<Drivetrain> ().maxPower = Power [car - 1];
		c.GetComponent<Drivetrain> ().maxTorque = Torque [car - 1];
		// The offsets are in the car's own frame. With the 90° yaw, the car's forward is world +x,
		// so BumperTarget lies 2.2 ahead of the car along x.
		Obj ("WheelTarget", c).transform.position = c.transform.position + c.transform.rotation * new Vector3 (1, 0, 1.3f);
		Obj ("BumperTarget", c).transform.position = c.transform.position + c.transform.rotation * new Vector3 (0, 0.3f, 2.2f);
		DamageSystem damage = c.GetComponent<DamageSystem> ();
		damage.EngineDamage = true;
		GameObject body = Obj ("Body", c, typeof(MeshFilter));
		body.transform.position = c.transform.position;
		body.transform.rotation = c.transform.rotation;
		// Gives the body mesh six local-space vertices, three at the front (z = 2) and three at
		// the rear (z = -2).
		body.GetComponent<MeshFilter> ().mesh.vertices = new[] { new Vector3 (0, 0.5f, 2), new Vector3 (-1, 0, 2), new Vector3 (1, 0, 2), new Vector3 (-1, 1, -2), new Vector3 (1, 1, -2), new Vector3 (0, 0.5f, -2) };
		damage.optionalMeshList = new[] { body.GetComponent<MeshFilter> () };
		damage.newMatMesh = Obj ("Glass", c, typeof(Renderer)).transform;
		GameObject[] wheels = new GameObject[4];
		GameObject[] colliders = new GameObject[4];
		// Index 0 to 3 is FL, FR, RL, RR, and that order decides which wheel and collider go to
		// Wheel1 to Wheel4 and to each named field.
		string[] side = { "FL", "FR", "RL", "RR" };
		for (int i = 0; i < 4; i++) {
			wheels [i] = Obj ("Wheel" + side [i], c, typeof(Wheel));
			colliders [i] = Obj (side [i] + "Collider", c, typeof(Collider), typeof(TriggerDetection));
		}
		damage.Wheel1 = wheels [0];
		damage.Wheel2 = wheels [1];
		damage.Wheel3 = wheels [2];
		damage.Wheel4 = wheels [3];
		damage.WhellFL = wheels [0].transform;
		damage.WhellFR = wheels [1].transform;
		damage.WhellRL = wheels [2].transform;
		damage.WhellRR = wheels [3].transform;
		damage.LeftWheelCollider = colliders [0];
		damage.RightWheelCollider = colliders [1];
		damage.RLeftWheelCollider = colliders [2];
		damage.RRightWheelCollider = colliders [3];
		damage.DamageSmoke = Obj ("DamageSmoke", c, typeof(ParticleSystem)).transform;
		// Sparks is made at the root rather than under the car and is handed to Player.Asset.
		GameObject sparks = Obj ("Sparks", null, typeof(ParticleSystem));
		Player.Asset (sparks);
		damage.ParticleColl = sparks.transform;
		// MatOk and other still-empty asset fields are filled here as blank placeholders, so the
		// glass material can only be set after this call.
		Wire (damage, null);
		damage.newMatMesh.GetComponent<Renderer> ().material = damage.MatOk;
		// Only the GTR gets GTRAch, wired to the achievement text that the caller passes in.
		if (car == 3) {
			c.AddComponent<GTRAch> ().AchievementText = achievement;
		}
		return c;
	}

	// The level HUD, the mobile controls and the camera that every driving scene shares. "Back.B"
	// and "CameraSwitch" stand both in the mobile buttons, which Save hides on a PC, and in the
	// timer panel, where MainLevel then finds them.
	static GameObject DrivingScene (params Type[] cameraTypes) {
		GameObject canvas = Canvas ();
		GameObject buttons = UIObj ("UI_Buttons", canvas);
		UIObj ("Back.B", buttons);
		UIObj ("CameraSwitch", buttons);
		UIObj ("Repair", buttons);
		GameObject controls = UIObj ("Controls", canvas);
		UIObj ("SteerPivot", controls).AddComponent<SteeringWheel> ();
		for (int i = 1; i <= 3; i++) {
			Hidden (UIObj ("Control_" + i, controls));
		}
		UIObj ("TouchPad", canvas);
		UIObj ("MusicText", canvas);
		Hidden (UIObj ("GTRAchievement", canvas));
		GameObject time = UIObj ("Time", canvas);
		foreach (string name in new[] { "Players", "TimeTarget", "Best", "Back.B", "CameraSwitch" }) {
			UIObj (name, time);
		}
		GameObject pause = UIObj ("Pause", canvas);
		foreach (string name in new[] { "Close", "Sound", "SoundText", "Restart", "BackToMenu" }) {
			UIObj (name, pause);
		}
		// Named finds SoundText because the loop just above built it.
		Named ("SoundText").GetComponent<Text> ().text = "Sound: on";
		Obj ("Camera2", null, typeof(Camera), typeof(PostProcessingBehaviour));

		GameObject cam = MainCamera (cameraTypes);
		cam.GetComponent<Save> ().DeviceOS = Phone ? "m" : "p";
		cam.GetComponent<SmoothCameraFollow> ().PausePanel = pause;
		// An empty array, so the camera script has no control objects to handle.
		cam.GetComponent<SmoothCameraFollow> ().Controls = new GameObject[0];
		cam.GetComponent<LevelLoader> ().LoadingScene = Hidden (UIObj ("LoadingScene", canvas));
		// TouchP sits on the canvas and points back at the main camera.
		canvas.AddComponent<TouchP> ().MainCamera = cam;
		GameObject radio = Obj ("Radio", null, typeof(AudioSource));
		// The radio is tagged "Audio", and its MusicPlayer fields are filled without a canvas.
		radio.tag = "Audio";
		Wire (radio.AddComponent<MusicPlayer> (), null);
		return cam;
	}

	static void BuildLevel (int car, int n) {
		// A level camera has Save, SmoothCameraFollow, Pause, LevelLoader and LeaderBoard.
		GameObject cam = DrivingScene (typeof(Save), typeof(SmoothCameraFollow), typeof(Pause), typeof(LevelLoader), typeof(LeaderBoard));
		GameObject canvas = Named ("Canvas");
		GameObject start = UIObj ("StartPanel", canvas);
		foreach (string name in new[] { "Main", "Bronze", "Silver", "Gold", "Start", "Stats" }) {
			UIObj (name, start);
		}
		UIObj ("Button", UIObj ("WelcomeScreen", canvas));
		GameObject finish = UIObj ("FinishPanel", canvas);
		foreach (string name in new[] { "MainText", "Medal", "Money", "XP#1", "TotalMoney", "TotalXP", "Number", "Percantage", "Money#2", "XP#2", "RestartFinish", "LB", "BTM" }) {
			UIObj (name, finish);
		}
		// The NextLevel button's single child carries its "Next Level" label.
		UIObj ("NextLevel", finish, 1).transform.GetChild (0).GetComponent<Text> ().text = "Next Level";
		GameObject board = UIObj ("LeaderBoard", canvas);
		UIObj ("Back", board);

		// GTRAchievement was built hidden by DrivingScene, and the GTR's achievement shows and
		// hides it.
		GameObject c = Car (car, Named ("GTRAchievement"));
		MainLevel level = c.AddComponent<MainLevel> ();
		// For car 2, level 3, LevelsName is "AudiCar1_Level3_" and NextLevel is
		// "Level_AudiCar1_4". After level 6 the game goes back to "2.Menu".
		level.LevelsName = LevelPrefix [car - 1] + "_Level" + n + "_";
		level.NextLevel = n < 6 ? LevelScene (car, n + 1) : "2.Menu";
		// For level 1 the gold, silver and bronze times are 25, 35 and 45; for level 6 they are
		// 50, 60 and 70.
		level.GoldTime = 20 + 5 * n;
		level.SilverTime = level.GoldTime + 10;
		level.BronzeTime = level.GoldTime + 20;
		// For level 1 this gives money of 500, 300 and 175, and XP of 350, 225 and 130, from gold
		// to bronze.
		level.GoldMoney = 400 + 100 * n;
		level.SilverMoney = 250 + 50 * n;
		level.BronzeMoney = 150 + 25 * n;
		level.DefaultMoney = 100;
		level.GoldXP = 300 + 50 * n;
		level.SilverXP = 200 + 25 * n;
		level.BronzeXP = 120 + 10 * n;
		level.DefaultXP = 60;
		level.FinishPanel = finish;
		// Wire comes after the explicit values so that it fills only the remaining fields of
		// MainLevel.
		Wire (level, null);
		c.AddComponent<Unflip> ();
		c.AddComponent<Record> ();
		// The finish lies 200 units along world z from the spawn point, and the wall sits just in
		// front of the car's bumper.
		Obj ("Finish", null, typeof(Collider)).transform.position = c.transform.position + new Vector3 (0, 0, 200);
		Obj ("Wall", null, typeof(Collider)).transform.position = c.transform.position + c.transform.rotation * new Vector3 (0, 0.5f, 2.2f);

		Save save = cam.GetComponent<Save> ();
		save.CurrentCar = c;
		cam.GetComponent<SmoothCameraFollow> ().target = c.transform;
		cam.GetComponent<LeaderBoard> ().Panel = board;
		cam.GetComponent<LeaderBoard> ().BoardText = UIObj ("BoardText", board).GetComponent<Text> ();
		// Save and LevelLoader are wired with the canvas, so missing UI is made for them; this
		// runs after CurrentCar is set so that field is kept.
		Wire (save, canvas);
		Wire (cam.GetComponent<LevelLoader> (), canvas);
		cam.GetComponent<Pause> ().Controls = Named ("Controls");
	}

	static void FreeScene () {
		GameObject cam = DrivingScene (typeof(Save), typeof(FreeLevelUI), typeof(SmoothCameraFollow), typeof(LevelLoader));
		GameObject canvas = Named ("Canvas");
		// The Free Level keeps the shared pause panel hidden from the start.
		Hidden (Named ("Pause"));
		Hidden (UIObj ("LevelUpPanel", canvas));
		FreeLevelUI free = cam.GetComponent<FreeLevelUI> ();
		GameObject[] cars = new GameObject[3];
		// All three cars are built and handed to Player.Asset as templates, and LoadCars
		// instantiates the one chosen.
		for (int car = 1; car <= 3; car++) {
			cars [car - 1] = Car (car, Named ("GTRAchievement"));
			cars [car - 1].AddComponent<UnFlip> ();
			Player.Asset (cars [car - 1]);
		}
		free.GolfCar = cars [0];
		free.AudiCar = cars [1];
		free.GTRCar = cars [2];
		// The wall's position comes from the Golf's spawn point and yaw, because no car sits in
		// the scene until LoadCars runs.
		Obj ("Wall", null, typeof(Collider)).transform.position = Spawn [0] + Quaternion.Euler (0, 90, 0) * new Vector3 (0, 0.5f, 2.2f);
		Wire (free, canvas);
		Wire (cam.GetComponent<Save> (), canvas);
		Wire (cam.GetComponent<LevelLoader> (), canvas);
	}

	static void TeaserScene () {
		// The teaser camera is named "Main Camera" but is not tagged and gets no shared camera
		// components.
		GameObject cam = Obj ("Main Camera", null, typeof(Camera), typeof(Animator), typeof(AudioSource));
		Teaser teaser = cam.AddComponent<Teaser> ();
		teaser.L1 = Obj ("L1", null, typeof(Light)).GetComponent<Light> ();
		teaser.L2 = Obj ("L2", null, typeof(Light)).GetComponent<Light> ();
		teaser.L3 = Obj ("L3", null, typeof(Light)).GetComponent<Light> ();
		teaser.L4 = Obj ("L4", null, typeof(Light)).GetComponent<Light> ();
		// All four lights start off, the three extra cameras start hidden and both door animators
		// start disabled.
		foreach (Light l in new[] { teaser.L1, teaser.L2, teaser.L3, teaser.L4 }) {
			l.enabled = false;
		}
		teaser.C1 = Hidden (Obj ("C1", null, typeof(Camera)));
		teaser.C2 = Hidden (Obj ("C2", null, typeof(Camera)));
		teaser.C3 = Hidden (Obj ("C3", null, typeof(Camera)));
		teaser.Door = Obj ("Door", null, typeof(Animator));
		teaser.Door2 = Obj ("Door2", null, typeof(Animator));
		teaser.Door.GetComponent<Animator> ().enabled = false;
		teaser.Door2.GetComponent<Animator> ().enabled = false;
	}
}
