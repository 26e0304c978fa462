/*
 * Drives the level scenes frame by frame and checks what the player sees and what gets stored: the
 * welcome and start flow, the timer and medal targets, grading and rewards at the finish, damage
 * and repair, cameras, the radio, pausing and loading. Each test loads a scene, runs a set number
 * of frames, sends input or calls, and asserts on UI texts, object states, components of the
 * tagged car or the camera, and PlayerPrefs. Run times follow from frame counts, because
 * Time.deltaTime is a fixed 0.02 s, so 50 frames make one second. Drive and Finish give most runs
 * the same start and end.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// Looked up by tag on every read, so after a scene is loaded again it returns the new car, not
    /// the one from the previous run.
    /// </summary>
    GameObject Car { get { return GameObject.FindGameObjectWithTag("Car"); } }

    /// <summary>
    /// Reaches the car's Drivetrain, MainLevel, Record and other scripts in whatever scene is
    /// loaded now.
    /// </summary>
    T On<T>() { return GameObject.FindGameObjectWithTag("Car").GetComponent<T>(); }

    // Opens a level and presses its Start button.
    void Drive(string scene, int frames = 2)
    {
        Load(scene);
        Frames(2);
        Do("click Start");
        // frames counts only what runs after Start. Drive(scene, 100) therefore gives 100 × 0.02 =
        // 2.00 s of run time.
        Frames(frames);
    }

    // Finishes the run at the given time and lets the rewards count up.
    void Finish(float time)
    {
        // The time is written straight into MainLevel, so the grade depends on the number passed
        // here, not on frames driven. For example, Finish(30) on Level_GTR1 grades silver.
        On<MainLevel>().PlayersTime = time;
        Do("trigger " + Car.name + " Finish");
        Frames(200);
    }

    [Fact]
    public void LevelOpensWithItsNumberMedalTimesAndWelcomeScreen()
    {
        Load("Level_GolfCar_3");
        Frames(2);
        // Golf car level 3 shows a gold time of 35 s and a bronze time of 55 s. The spaces inside
        // the strings are part of the expected text.
        Assert.Equal("#3", Text("Main"));
        Assert.Equal(" Gold                         35.00s ", Text("Gold"));
        Assert.Equal(" Bronze                     55.00s ", Text("Bronze"));
        Assert.True(Obj("WelcomeScreen").activeSelf);
        // Before anything is clicked, the car can't drive and neither the controls nor the finish
        // panel are up.
        Assert.False(On<Drivetrain>().enabled || Obj("Controls").activeSelf || Obj("FinishPanel").activeSelf);
        Do("click Button");
        Assert.False(Obj("WelcomeScreen").activeSelf);
        Assert.Equal("LevelStart", Clip("StartPanel"));
        Assert.Equal(1000, Cam<Camera>().farClipPlane);
        Do("click Start");
        Assert.True(On<Drivetrain>().enabled && On<Drivetrain>().Show && On<AudioSource>().enabled);
        Assert.True(Obj("Controls").activeSelf && Obj("UI_Buttons").activeSelf);
        Assert.Equal("Gold Time:   35.00s", Text("TimeTarget"));
        Assert.True(Cam<SmoothCameraFollow>().LevelStart);
        Frames(50);
        // Fifty frames after Start show 0.98 s, not 1.00 s. The shown time is 49 × 0.02, one frame
        // fewer than were run.
        Assert.Equal("Your Time    0.98s", Text("Players"));
        // On a second load of the same level, the welcome screen stays hidden.
        Load("Level_GolfCar_3");
        Frames(1);
        Assert.False(Obj("WelcomeScreen").activeSelf);
    }

    [Fact]
    public void TargetLineMovesFromGoldToSilverToBronze()
    {
        // 1260 frames are 25.2 s and the target line names silver. 500 more frames make 35.2 s,
        // just past silver's 35.00 s, and the line names bronze.
        Drive("Level_GolfCar_1", 1260);
        Assert.Equal("Silver Time   35.00s", Text("TimeTarget"));
        Frames(500);
        Assert.Equal("Bronze Time   45.00s", Text("TimeTarget"));
        // Best stays empty because no run of this level has finished yet.
        Assert.Equal("", Text("Best"));
    }

    [Fact]
    public void FinishGradesPaysAndKeepsTheBestTime()
    {
        // 100 frames after Start are 2.00 s, which is shown as 00:2.00 and stored as the best
        // time.
        Drive("Level_AudiCar1_2", 100);
        // Engine rises with damage (a repair sets it to 0), and the finish panel shows it as a
        // percentage: 40 becomes 40%.
        On<Drivetrain>().Engine = 40;
        Do("trigger Audi_Car1 Finish");
        Frames(200);
        Assert.Equal("GOLD", Text("MainText"));
        Assert.Equal("Gold", Obj("Medal").GetComponent<Image>().overrideSprite.name);
        Assert.Equal("600$", Text("Money"));
        Assert.Equal("00:2.00", Text("Number"));
        Assert.True(Obj("FinishPanel").activeSelf && !Obj("Controls").activeSelf);
        Assert.Equal("40%", Text("Percantage"));
        Assert.Equal(Text("TotalMoney"), Cam<Save>().Money.ToString("f0") + "$");
        Assert.Equal(Text("TotalXP"), Cam<Save>().XP.ToString("f0") + "XP");
        Assert.InRange(Cam<Save>().XP, 400 + 60, 400 + 108);
        // Position 1 marks gold. Later tests show 2 for silver, 3 for bronze and 5 for a level
        // unlocked with credits.
        Assert.Equal(1, PlayerPrefs.GetFloat("AudiCar1_Level2_Position"));
        Assert.Equal(2, PlayerPrefs.GetFloat("AudiCar1_Level2_BestTime"), 2);
        Assert.Equal(2, On<Record>().StartTimer);
        Drive("Level_AudiCar1_2");
        // The second visit shows the stored 2.00 s as the best time.
        Assert.Equal(" Best                         2.00s", Text("Best"));
        // A slower gold run (3 s against the 2 s best) pays only 50$, against 600$ for the first
        // gold, and the best time stays 2.
        Finish(3);
        Assert.Equal("GOLD", Text("MainText"));
        Assert.Equal("50$", Text("Money"));
        Assert.Equal(2, PlayerPrefs.GetFloat("AudiCar1_Level2_BestTime"), 2);
    }

    [Fact]
    public void MedalBandsAndRewardsForAMedalAlreadyHeld()
    {
        Drive("Level_GTR1");
        // Thirty seconds on this level grades silver, pays 300$ and stores position 2.
        Finish(30);
        Assert.Equal("SILVER", Text("MainText"));
        Assert.Equal("300$", Text("Money"));
        Assert.Equal(2, PlayerPrefs.GetFloat("GTR_Level1_Position"));
        Drive("Level_GTR1");
        // A later bronze pays 33$ and leaves position 2, so a worse medal doesn't replace the one
        // already held.
        Finish(40);
        Assert.Equal("BRONZE", Text("MainText"));
        Assert.Equal("33$", Text("Money"));
        Assert.Equal(2, PlayerPrefs.GetFloat("GTR_Level1_Position"));
        Drive("Level_GTR1");
        // Fifty seconds fails but still pays 17$. The next-level button becomes a way back to the
        // menu.
        Finish(50);
        Assert.Equal("    FAIL", Text("MainText"));
        Assert.Equal("17$", Text("Money"));
        Assert.Equal("Back To Menu", Text("NextLevel.0"));
        Do("click NextLevel");
        Frames(1);
        Assert.Equal("2.Menu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelUnlockedWithCreditsIsWonAndOpensTheNext()
    {
        // Position 5 is what an unlock with credits stores, so level 2 is open here without level
        // 1 having been won.
        PlayerPrefs.SetFloat("GolfCar_Level2_Position", 5);
        Drive("Level_GolfCar_2");
        Finish(2);
        Assert.Equal("GOLD", Text("MainText"));
        Assert.Equal(On<MainLevel>().GoldMoney.ToString("f0") + "$", Text("Money"));
        // Gold replaces the 5 with 1. The menu then shows the gold medal on level 2 and opens
        // level 3.
        Assert.Equal(1, PlayerPrefs.GetFloat("GolfCar_Level2_Position"));
        Menu();
        Assert.Equal("Gold", Sprite("GolfCar_Level#2.1"));
        Assert.True(Obj("GolfCar_Level#3.0").activeSelf);
    }

    [Fact]
    public void FallRestartNextLevelAndBackToMenu()
    {
        Drive("Level_GolfCar_1");
        // With the car below y = 0, the level hasn't reset after 49 frames. By frame 52 the car is
        // back above ground and the controls are hidden.
        Car.transform.position = new Vector3(0, -1, 0);
        Frames(49);
        Assert.False(Cam<SmoothCameraFollow>().LevelStart);
        Frames(3);
        Assert.True(Car.transform.position.y > 0);
        Assert.False(Obj("Controls").activeSelf);
        Drive("Level_GolfCar_1", 50);
        // R restarts the run; 13 frames later the timer reads 0.
        Do("key r");
        Frames(13);
        Assert.Equal(0, On<MainLevel>().PlayersTime);
        Drive("Level_GolfCar_1");
        Finish(10);
        Do("click NextLevel");
        Frames(1);
        Assert.Equal("Level_GolfCar_2", Application.loadedLevelName);
        Drive("Level_GolfCar_2");
        Finish(10);
        // Back to menu hides the car and shows the loading screen at once. The menu itself is
        // loaded five frames later.
        Do("click BTM");
        Assert.False(On<Drivetrain>().Show);
        Assert.True(Obj("LoadingScene").activeSelf);
        Frames(5);
        Assert.Equal("2.Menu", Application.loadedLevelName);
    }

    [Fact]
    public void PauseMenuStopsTimeAndMutesTheRadio()
    {
        Load("Level_GolfCar_1");
        Frames(30);
        Assert.False(Obj("Pause").activeSelf);
        // Escape does nothing before Start has been clicked.
        Do("key escape");
        Frames(1);
        Assert.False(Obj("Pause").activeSelf);
        // Once Start is clicked, Escape swaps the controls for the pause menu and sets timeScale
        // to 0.
        Do("click Start", "key escape");
        Frames(1);
        Assert.True(Obj("Pause").activeSelf && !Obj("Controls").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Turning sound off mutes the radio and stores Sound = 1. The next load of the level reads
        // that value back.
        Do("click Sound");
        Frames(1);
        Assert.Equal("Sound: off", Text("SoundText"));
        Assert.True(Obj("Radio").GetComponent<AudioSource>().mute);
        Assert.Equal(1, PlayerPrefs.GetFloat("Sound"));
        Do("click Close");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Obj("Controls").activeSelf);
        Load("Level_GolfCar_1");
        Frames(30);
        Assert.Equal("Sound: off", Text("SoundText"));
        // Restarting from the pause menu sets timeScale back to 1 at once.
        Do("click Start", "click Back.B", "click Restart");
        Assert.Equal(1, Time.timeScale);
        Frames(30);
        Assert.False(Cam<SmoothCameraFollow>().LevelStart);
        Do("click Start", "key escape");
        Frames(1);
        Assert.Equal(0, Time.timeScale);
        // timeScale is static and outlives the scene, so leaving a paused level must set it back
        // to 1, which the last assert checks.
        Do("click BackToMenu");
        Frames(5);
        Assert.Equal("2.Menu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CameraViewsFollowKeysButtonAndJoystick()
    {
        Drive("Level_GTR1");
        // View 3 puts the camera 0.3 above WheelTarget and 1 unit from it horizontally. The second
        // check sets both heights to 0 before measuring.
        Do("key 3");
        Frames(2);
        Vector3 wheel = Obj("WheelTarget").transform.position;
        Assert.Equal(wheel.y + 0.3f, Cam<Camera>().transform.position.y, 3);
        Assert.Equal(1, Vector3.Distance(new Vector3(wheel.x, 0, wheel.z), new Vector3(Cam<Camera>().transform.position.x, 0, Cam<Camera>().transform.position.z)), 3);
        // View 5 disables the main camera and shows Camera2.
        Do("key 5");
        Frames(2);
        Assert.False(Cam<Camera>().enabled);
        Assert.True(Obj("Camera2").activeSelf);
        // The CameraSwitch button moves to view 6, brings the main camera back and shows the
        // TouchPad.
        Do("click CameraSwitch");
        Frames(1);
        Assert.Equal(6, Cam<SmoothCameraFollow>().CameraNumber);
        Assert.True(Obj("TouchPad").activeSelf && Cam<Camera>().enabled && !Obj("Camera2").activeSelf);
        // Joystick button 2 selects view 1 and hides the TouchPad.
        Do("key joystick 1 button 2");
        Frames(1);
        Assert.Equal(1, Cam<SmoothCameraFollow>().CameraNumber);
        Assert.False(Obj("TouchPad").activeSelf);
        PlayerPrefs.SetFloat("Control", 2);
        Drive("Level_GolfCar_1", 30);
        Do("key 6");
        Frames(2);
        float yaw = Cam<Camera>().transform.rotation.eulerAngles.y;
        // Input values last a single frame, so the gamepad axis is checked after exactly one
        // frame. It turns the view-6 camera under Control 2.
        Do("axis Gamepad X 5");
        Frames(1);
        Assert.NotEqual(yaw, Cam<Camera>().transform.rotation.eulerAngles.y, 3);
    }

    [Fact]
    public void TouchRotatesOnAPhoneWhileOverTheUi()
    {
        Load("Level_GolfCar_1");
        Frames(1);
        // Off a phone, Rotate is on from the start.
        Assert.True(Cam<SmoothCameraFollow>().Rotate);
        Scenes.Phone = true;
        Drive("Level_GTR1", 30);
        Do("key 6");
        Frames(2);
        float yaw = Cam<Camera>().transform.rotation.eulerAngles.y;
        Assert.False(Cam<SmoothCameraFollow>().Rotate);
        // On a phone, a touch that began outside the UI leaves Rotate off, and Mouse X in the same
        // frame leaves the yaw unchanged.
        Do("touch 0 Began", "axis Mouse X 5");
        Frames(1);
        Assert.False(Cam<SmoothCameraFollow>().Rotate);
        Assert.Equal(yaw, Cam<Camera>().transform.rotation.eulerAngles.y, 3);
        // The ui flag adds finger 0 to EventSystem.pointersOverUI. A move over the UI turns Rotate
        // on.
        Do("touch 0 Moved ui");
        Frames(1);
        Assert.True(Cam<SmoothCameraFollow>().Rotate);
        // Axes last one frame, so Mouse X is sent again now that Rotate is on; this time the yaw
        // changes.
        Do("axis Mouse X 5");
        Frames(1);
        Assert.NotEqual(yaw, Cam<Camera>().transform.rotation.eulerAngles.y, 3);
        // An ended touch turns Rotate off, even though it is finger 1 and finger 0 began.
        Do("touch 1 Ended");
        Frames(1);
        Assert.False(Cam<SmoothCameraFollow>().Rotate);
    }

    [Fact]
    public void HitsDeformCutPowerBreakGlassAndWreckTheEngine()
    {
        Drive("Level_GolfCar_1");
        Vector3[] before = Obj("Body").GetComponent<MeshFilter>().mesh.vertices;
        // A hit of 30 sets Engine to 3, cuts maxPower to 490 and swaps the glass to MatDamage. It
        // moves vertex 0 by more than 0.4, leaves vertex 5 alone and spawns one spark effect.
        Do("collide GolfCar Wall 30");
        Assert.Equal(3, On<Drivetrain>().Engine);
        Assert.Equal(490, On<Drivetrain>().maxPower);
        Assert.Equal("MatDamage", Obj("Glass").GetComponent<Renderer>().material.name);
        Assert.True((Obj("Body").GetComponent<MeshFilter>().mesh.vertices[0] - before[0]).magnitude > 0.4f);
        Assert.Equal(before[5], Obj("Body").GetComponent<MeshFilter>().mesh.vertices[5]);
        Assert.Single(Player.SceneObjects(), o => o.name == "Sparks(Clone)");
        // A hit of 0.2 changes nothing.
        Do("collide GolfCar Wall 0.2");
        Assert.Equal(3, On<Drivetrain>().Engine);
        // From Engine 84, another hard hit starts the damage smoke and drops power and torque to
        // 40 and 70.
        On<Drivetrain>().Engine = 84;
        Do("collide GolfCar Wall 30");
        Frames(1);
        Assert.True(Obj("DamageSmoke").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(40, On<Drivetrain>().maxPower);
        Assert.Equal(70, On<Drivetrain>().maxTorque);
        // At Engine 100 a hit stops the car. In this level the wheel stays unharmed, unlike in the
        // free level below.
        On<Drivetrain>().Engine = 100;
        Do("collide GolfCar Wall 30");
        Assert.False(On<Drivetrain>().CanGO);
        Assert.True(Obj("WheelFL").GetComponent<Wheel>().Unharmed);
    }

    [Fact]
    public void FreeLevelWheelsTakeDamageAndRIsARepair()
    {
        PlayerPrefs.SetFloat("CarNumber", 2);
        Load("Free Level");
        Frames(2);
        On<DamageSystem>().optionalMeshList = new MeshFilter[0];
        On<DamageSystem>().Start();
        Vector3 before = Obj("Body").GetComponent<MeshFilter>().mesh.vertices[0];
        // The front-left collider is triggered in the same step as the hit, and only WheelFL is
        // damaged. AmountDWheels then counts 1.
        Do("trigger FLCollider Wall", "collide Audi_Car1(Clone) Wall 30");
        Frames(1);
        Assert.False(Obj("WheelFL").GetComponent<Wheel>().Unharmed);
        Assert.True(Obj("WheelFR").GetComponent<Wheel>().Unharmed);
        Assert.Equal(1, On<DamageSystem>().AmountDWheels);
        Assert.Equal(0.03f, On<DamageSystem>().wheelStrength);
        // R repairs at once: wheel, Engine 0, the Audi's 550/600 power and torque, and the glass.
        // The body takes longer; after 300 frames vertex 0 is within 0.002 of where it was.
        Do("key r");
        Frames(1);
        Assert.True(Obj("WheelFL").GetComponent<Wheel>().Unharmed);
        Assert.Equal(0, On<Drivetrain>().Engine);
        Assert.Equal(550, On<Drivetrain>().maxPower);
        Assert.Equal(600, On<Drivetrain>().maxTorque);
        Assert.Equal("MatOk", Obj("Glass").GetComponent<Renderer>().material.name);
        Frames(300);
        Assert.True((Obj("Body").GetComponent<MeshFilter>().mesh.vertices[0] - before).magnitude < 0.002f);
    }

    [Fact]
    public void RepairButtonSetsEachCarsPower()
    {
        Drive("Level_GTR3");
        // Engine 90 shows the damage smoke one frame later. RepairCar clears it at once and
        // restores each car's own figures: 728/600 for the GTR and 500/540 for the golf car.
        On<Drivetrain>().Engine = 90;
        Frames(1);
        Assert.True(Obj("DamageSmoke").GetComponent<ParticleSystem>().isPlaying);
        Do("call Main Camera Save RepairCar");
        Assert.False(Obj("DamageSmoke").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(728, On<Drivetrain>().maxPower);
        Assert.Equal(600, On<Drivetrain>().maxTorque);
        Assert.True(On<Drivetrain>().CanGO);
        Drive("Level_GolfCar_3");
        On<Drivetrain>().maxPower = 40;
        Do("call Main Camera Save RepairCar");
        Assert.Equal(500, On<Drivetrain>().maxPower);
        Assert.Equal(540, On<Drivetrain>().maxTorque);
    }

    [Fact]
    public void RadioPlaysStepsBackWrapsAndAdvances()
    {
        // One frame after Start, the radio shows its first track.
        Drive("Level_GolfCar_1", 0);
        Frames(1);
        Assert.Equal("Valesco - Cloud 9", Text("MusicText"));
        Do("key u");
        Frames(2);
        Assert.Equal("Ghost'n'Ghost - Melancholy", Text("MusicText"));
        Assert.Equal(10, Obj("Radio").GetComponent<MusicPlayer>().TrackNumber);
        Frames(53);
        Assert.Equal("Valesco - Cloud 9", Text("MusicText"));
        Do("key i");
        Frames(2);
        Assert.Equal("Heatstroke", Text("MusicText"));
    }

    [Fact]
    public void ReturnRightsTheCar()
    {
        Drive("Level_GolfCar_1");
        Car.transform.rotation = Quaternion.Euler(40, 90, 70);
        float y = Car.transform.position.y;
        // Return sets the pitch and roll to 0 and lifts the car by 1. An upside-down car keeps its
        // yaw of 90.
        Do("key return");
        Frames(1);
        Assert.Equal(0, Car.transform.eulerAngles.x, 3);
        Assert.Equal(0, Car.transform.eulerAngles.z, 3);
        Assert.Equal(y + 1, Car.transform.position.y, 3);
        Car.transform.rotation = Quaternion.Euler(0, 90, 180);
        Do("key return");
        Frames(1);
        Assert.Equal(90, Car.transform.eulerAngles.y, 3);
        Assert.Equal(0, Car.transform.eulerAngles.z, 3);
        PlayerPrefs.SetFloat("CarNumber", 3);
        Load("Free Level");
        Frames(1);
        // In the free level, Return moves the car to a fixed point, (3.4, 7.6, 1.09) facing yaw
        // 90, wherever it was.
        Car.transform.position = new Vector3(50, 0, 50);
        Do("key return");
        Frames(1);
        Assert.Equal(new Vector3(3.4f, 7.6f, 1.09f), Car.transform.position);
        Assert.Equal(90, Car.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void RecordTimesTheRunUntilTheFinish()
    {
        Load("Level_GolfCar_4");
        // Start is never clicked here, yet Record counts: 100 frames give 2.000 s.
        Frames(100);
        Assert.Equal(2, On<Record>().PlayerTime, 3);
        // The finish trigger stops the count, and 10 more frames leave it at 2.
        Do("trigger GolfCar Finish");
        Frames(10);
        Assert.Equal(2, On<Record>().PlayerTime, 3);
    }

    [Fact]
    public void LoadingTheFreeLevelAndBackToTheMenu()
    {
        PlayerPrefs.SetFloat("CarNumber", 2);
        Menu();
        // After 49 frames LoadingScene is inactive; five frames later Free Level is the loaded
        // scene.
        Call("LevelLoader", "TestLevel");
        Frames(49);
        Assert.False(Obj("LoadingScene").activeSelf);
        Frames(5);
        Assert.Equal("Free Level", Application.loadedLevelName);
        Frames(1);
        Time.timeScale = 0;
        // Going to the menu sets timeScale back to 1 even from 0, hides the car, and removes the
        // spawned car by the next frame.
        Call("LevelLoader", "Menu");
        Assert.Equal(1, Time.timeScale);
        Assert.False(On<Drivetrain>().Show);
        Frames(1);
        Assert.Null(GameObject.Find("Audi_Car1(Clone)"));
        Frames(4);
        Assert.Equal("2.Menu", Application.loadedLevelName);
    }

    [Fact]
    public void FreeLevelLoadsTheChosenCarAndItsSetUp()
    {
        // CarNumber 3 spawns the GTR, and Save and SmoothCameraFollow both point at that instance.
        // 500 XP opens the level-up panel at level 1.
        PlayerPrefs.SetFloat("CarNumber", 3);
        PlayerPrefs.SetFloat("XP", 500);
        Load("Free Level");
        Frames(2);
        Assert.Equal("GTRCar(Clone)", Car.name);
        Assert.Same(Car, Cam<Save>().CurrentCar);
        Assert.Same(Car.transform, Cam<SmoothCameraFollow>().target);
        Assert.Equal(3, Cam<SmoothCameraFollow>().CarNumber);
        Assert.True(Obj("KeyboardSetup").activeSelf && !Obj("GamepadSetup").activeSelf);
        Assert.True(Obj("LevelUpPanel").activeSelf);
        Assert.Equal("Level 1", Text("LevelUpText"));
        // With no pad the keyboard setup shows; after "pads 1" the gamepad setup replaces it.
        Do("pads 1");
        Frames(1);
        Assert.True(Obj("GamepadSetup").activeSelf && !Obj("KeyboardSetup").activeSelf);
        PlayerPrefs.SetFloat("Control", 2);
        Load("Free Level");
        Frames(1);
        Assert.True(Obj("KeyboardSetup").activeSelf);
    }

    [Fact]
    public void PhoneSteeringWheelIsHandedTheCarsInput()
    {
        Scenes.Phone = true;
        PlayerPrefs.SetFloat("Control", 1);
        Load("Level_AudiCar1_1");
        Frames(1);
        // On a phone with Control 1, the steering wheel drives the car's own Mobile_InputManager.
        Assert.Same(On<Mobile_InputManager>(), Obj("SteerPivot").GetComponent<SteeringWheel>().carController);
        Assert.True(Obj("Control_1").activeSelf && Obj("CameraSwitch").activeSelf);
    }

    [Fact]
    public void GtrAchievementIsKeptUntilTheDataAreCleared()
    {
        Drive("Level_GTR1");
        Assert.False(Obj("GTRAchievement").activeSelf);
        // Engine 86 earns the GTR achievement within two frames. It stays shown on another GTR
        // level until Settings.SaveName clears the data, which also stores GTRAch = 0.
        On<Drivetrain>().Engine = 86;
        Frames(2);
        Assert.True(On<GTRAch>().Achieved);
        Assert.True(Obj("GTRAchievement").activeSelf);
        Load("Level_GTR4");
        Frames(1);
        Assert.True(Obj("GTRAchievement").activeSelf);
        Menu();
        Call("Settings", "SaveName");
        Frames(2);
        Load("Level_GTR4");
        Frames(1);
        Assert.False(On<GTRAch>().Achieved);
        Assert.False(Obj("GTRAchievement").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetFloat("GTRAch"));
    }
}
