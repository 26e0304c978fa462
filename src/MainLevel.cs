/*
 * Runs one timed level on the player's car. Start wires every UI button, hides the race controls
 * and disables the Drivetrain until Hide is called from the Start button. Update counts
 * PlayersTime while the camera's LevelStart flag is set, reloads the scene on a fall below
 * YPosition or on the R key, and keeps the time labels current. Touching a collider named Finish
 * starts LevelFinish, whose delay sets Finish. Update then picks the medal once, pays through
 * SaveVariables and animates the result panel, with the float Once marking the stages: 0 while
 * driving, 1 after the trigger, 2 once the medal is chosen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainLevel : MonoBehaviour {

    public string LevelsName;
    public string NextLevel;

    [Space(10)]
    [HideInInspector]
    public bool Finish;

    /// <summary>
    /// A medal's Time is the limit PlayersTime must beat. Its Money and XP are paid in full only
    /// when that medal improves on Position.
    /// </summary>
    [Header("Bronze")]
    public float BronzeMoney;
    public float BronzeTime;
    public float BronzeXP;
    public Text BronzeText;

    [Header("Silver")]
    public float SilverMoney;
    public float SilverTime;
    public float SilverXP;
    public Text SilverText;

    [Header("Gold")]
    public float GoldMoney;
    public float GoldTime;
    public float GoldXP;
    public Text GoldText;

    /// <summary>
    /// The base reward, divided for results that do not improve on Position: by 2 for gold, 2.5 for
    /// silver, 3 for bronze and 6 for fail. It is paid whole only on a first fail.
    /// </summary>
    [Header("Default")]
    public float DefaultMoney;
    public float DefaultXP;
    /// <summary>
    /// Best medal already held on this level: 0 none, 1 gold, 2 silver, 3 bronze, 4 fail, 5
    /// unlocked with credits but not yet won. Full rewards are paid only when the new result beats it.
    /// </summary>
    public float Position;
  
    /// <summary>
    /// Shown in the Best label only when above zero.
    /// </summary>
    public float BestTime;

    [HideInInspector]
    public Sprite Gold;
    [HideInInspector]
    public Sprite Silver;
    [HideInInspector]
    public Sprite Bronze;
    [HideInInspector]
    public Sprite Fail;

    /// <summary>
    /// Recomputed every frame after the finish as the tier reward plus the damage bonus, and added
    /// to Save by SaveVariables.
    /// </summary>
    public float TotalMoney;
    public float TotalXP;

    private float CurrentMoney;
    private float CurrentXP;

    public GameObject FinishPanel;
    /// <summary>
    /// Falling below this height before the finish reloads the level.
    /// </summary>
    public float YPosition;

    public float PlayersTime;

    private float TimeResult;
    private float Damage;
    /// <summary>
    /// Rises by 0.01 each frame after the finish and drives every result Lerp. Mathf.Lerp clamps t
    /// to 0..1, so the counters stop at their final values after 100 frames.
    /// </summary>
    private float Timer;

    private bool StartTimer;

    /// <summary>
    /// Random multipliers for the damage bonus, rolled once when the medal is chosen.
    /// </summary>
    private float RandomValueM;
    private float RandomValueXP;

    /// <summary>
    /// Keeps a second contact with Finish from starting anything and stops the fall check once the
    /// finish is reached.
    /// </summary>
    private float Once;

    private GameObject Control;
    private GameObject UI_Buttons;

    /// <summary>
    /// GameObject.Find only returns active objects, so the panels are switched off only after their
    /// buttons have been wired.
    /// </summary>
    void Start () {
        UI_Buttons = GameObject.Find("UI_Buttons").gameObject;
        Control = GameObject.Find("Controls").gameObject;

        GameObject MainCamera = GameObject.Find("Main Camera").gameObject;
        GameObject FinishPanelObj = GameObject.Find("FinishPanel").gameObject;
        GameObject LeaderBoardObj = GameObject.Find("LeaderBoard").gameObject;

        GameObject.Find("Start").GetComponent<Button>().onClick.AddListener(() => { Hide(); });
        GameObject.Find("LB").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<LeaderBoard>().ShowANDHide(); });
        GameObject.Find("BTM").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().BackToMenu(); });

        GameObject.Find("CameraSwitch").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<SmoothCameraFollow>().CameraSwitch(); });

        GameObject.Find("Back.B").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().PauseSH(); });
        GameObject.Find("Close").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().PauseSH(); });
        GameObject.Find("Sound").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().SoundS(); });
        GameObject.Find("Restart").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().Restart(); });
        GameObject.Find("BackToMenu").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().BackToMenu(); });

        GameObject.Find("RestartFinish").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<Pause>().Restart(); });
        GameObject.Find("NextLevel").GetComponent<Button>().onClick.AddListener(() => { NextL(); });

        GameObject.Find("Back").GetComponent<Button>().onClick.AddListener(() => { MainCamera.GetComponent<LeaderBoard>().ShowANDHide(); });

        GameObject.Find("Button").GetComponent<Button>().onClick.AddListener(() => { WelcomeScreen(); });

        string LevelName = SceneManager.GetActiveScene().name;
        // Only the scene name's last character is shown, so "Level3" gives "#3" and a two-digit
        // suffix shows just its last digit.
        GameObject.Find("Main").GetComponent<Text>().text = "#" + LevelName.Substring(LevelName.Length - 1);

        LeaderBoardObj.SetActive(false);
        FinishPanelObj.SetActive(false);
        Control.SetActive(false);
        UI_Buttons.SetActive(false);
        // The alternative offsets apply only when the camera aspect compares exactly equal to 1.6.
        if (MainCamera.GetComponent<Camera>().aspect == 1.6f)
        {
            GameObject.Find("Stats").gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(124.5f, 270);
            GameObject.Find("Time").gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(1312.5f, 700f);
        }

        // For these three screen widths, the start panel loses 250 from its height and the Time
        // panel loses 220.
        if (Screen.width == 2048 || Screen.width == 2224 || Screen.width == 2732)
        {
            GameObject.Find("StartPanel").GetComponent<RectTransform>().sizeDelta = new Vector2(GameObject.Find("StartPanel").GetComponent<RectTransform>().sizeDelta.x, GameObject.Find("StartPanel").GetComponent<RectTransform>().sizeDelta.y -250);

            GameObject.Find("Time").GetComponent<RectTransform>().sizeDelta = new Vector2(GameObject.Find("Time").GetComponent<RectTransform>().sizeDelta.x, GameObject.Find("Time").GetComponent<RectTransform>().sizeDelta.y - 220);

        }

        // When Save reports FirstTime as 1, the welcome screen is skipped and the intro plays at
        // once, the same steps WelcomeScreen runs from its button.
        if (MainCamera.GetComponent<Save>().FirstTime == 1)
        {
            GameObject.Find("WelcomeScreen").gameObject.active = false;
            GameObject.Find("StartPanel").GetComponent<Animation>().Play("LevelStart");
            GameObject.Find("Main Camera").GetComponent<Camera>().farClipPlane = 1000f;
        }

        // The car stays disabled and silent until Hide runs.
        GetComponent<Drivetrain>().enabled = false;
        GetComponent<AudioSource>().enabled = false;

        BronzeText = GameObject.Find("Bronze").GetComponent<Text>();
        SilverText = GameObject.Find("Silver").GetComponent<Text>();
        GoldText = GameObject.Find("Gold").GetComponent<Text>();

        // Each label shows its medal limit to two decimals, so 45.5 becomes 45.50s.
        BronzeText.text = " Bronze                     " + string.Format("{0:f2}", BronzeTime) + "s ";

        SilverText.text = " Silver                       " + string.Format("{0:f2}", SilverTime) + "s ";

        GoldText.text = " Gold                         " + string.Format("{0:f2}", GoldTime) + "s ";
    }

    /// <summary>
    /// Button handler for the welcome screen; after running the intro steps it calls FirstTimeSave
    /// on the camera's Save component.
    /// </summary>
    public void WelcomeScreen()
    {
        GameObject.Find("WelcomeScreen").gameObject.active = false;
        GameObject.Find("Main Camera").GetComponent<Camera>().farClipPlane = 1000f;
        GameObject.Find("StartPanel").GetComponent<Animation>().Play("LevelStart");
        GameObject.Find("Main Camera").GetComponent<Save>().FirstTimeSave();
    }

    /// <summary>
    /// The button's label decides the target. A fail rewrites it to "Back To Menu", so a failed run
    /// returns to the menu scene rather than NextLevel.
    /// </summary>
    public void NextL()
    {
        if (GameObject.Find("NextLevel").transform.GetChild(0).GetComponent<Text>().text == "Back To Menu")
        {
            Application.LoadLevel("2.Menu");
        }
        else
        {
            Application.LoadLevel(NextLevel);
        }
    }

    /// <summary>
    /// Reloads the current scene by its index.
    /// </summary>
    public void Restart()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Clearing LevelStart here stops Update from re-arming StartTimer, which LevelFinish then
    /// clears.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Finish")
        {
            if (Once == 0)
            {
                StartCoroutine(LevelFinish());
                GameObject.Find("Main Camera").GetComponent<SmoothCameraFollow>().LevelStart = false;
                GameObject.Find("Main Camera").GetComponent<LeaderBoard>().Send();
                Once = 1;
            }
        }
    }

    /// <summary>
    /// Finish is set only after about 1.1 seconds, so the medal logic in Update waits until the
    /// time panel has hidden and the finish panel has begun its animation.
    /// </summary>
    public IEnumerator LevelFinish()
    {
        Control.SetActive(false);
        StartTimer = false;
        GameObject.Find("Time").GetComponent<Animation>().Play("TimeHide");
        yield return new WaitForSeconds(1f);
        FinishPanel.SetActive(true);
        FinishPanel.GetComponent<Animation>().Play("LevelFinish");
        yield return new WaitForSeconds(.1f);
        Finish = true;
    }


    /// <summary>
    /// Clearing LevelStart keeps the timer from being re-armed during the one-second wait before
    /// the reload.
    /// </summary>
    public IEnumerator PlayerFall()
    {
        GameObject.Find("Main Camera").GetComponent<SmoothCameraFollow>().LevelStart = false;
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// timeScale is reset to 1 first because WaitForSeconds runs on scaled time; at a timeScale of
    /// 0 the wait would never end.
    /// </summary>
    public IEnumerator RestartScene()
    {
        GetComponent<Drivetrain>().enabled = false;
        Time.timeScale = 1f;
        yield return new WaitForSeconds(.2f);
        Application.LoadLevel(Application.loadedLevel);
    }

    void Update () {
        if(Input.GetKeyDown("r"))
        {
            StartCoroutine(RestartScene());
        }
        // The fall check runs only before the finish trigger.
        if (Once == 0)
        {
            if (gameObject.transform.position.y < YPosition)
            {
                StartCoroutine(PlayerFall());
            }
        }
        if(BestTime > 0)
        {
            GameObject.Find("Best").GetComponent<Text>().text = " Best                         " + BestTime.ToString("f2") + "s";
        }

        GameObject.Find("Players").GetComponent<Text>().text = "Your Time    " + PlayersTime.ToString("f2") + "s";

        // Both checks run every frame, and the later one wins. Past GoldTime the target shows
        // silver, and past SilverTime it shows bronze.
        if (PlayersTime > GoldTime)
        {
            GameObject.Find("TimeTarget").GetComponent<Text>().text = "Silver Time   " + SilverTime.ToString("f2") + "s";
        }

        if(PlayersTime > SilverTime)
        {
            GameObject.Find("TimeTarget").GetComponent<Text>().text = "Bronze Time   " + BronzeTime.ToString("f2") + "s";
        }

        // StartTimer follows LevelStart, which Hide sets and which the finish or a fall clears.
        if(GameObject.Find("Main Camera").GetComponent<SmoothCameraFollow>().LevelStart == true)
        {
            StartTimer = true;
        }

        if (StartTimer == true)
        {
            PlayersTime += Time.deltaTime;
        }

        // After Finish, the car stays disabled and the result counters animate. Damage lerps
        // toward Drivetrain.Engine and is shown as a percentage.
        if (Finish == true)
        {
            GetComponent<Drivetrain>().enabled = false;
            TimeResult = Mathf.Lerp(0, PlayersTime, Timer);
            Damage = Mathf.Lerp(0, GetComponent<Drivetrain>().Engine, Timer);
            Timer += 0.01f;

            // Runs in the first frame after Finish. Whichever branch matches sets Once to 2, so
            // the block does not run again.
            if(Once == 1)
            {
                RandomValueM = Random.Range(0.5f, 1.4f);
                RandomValueXP = Random.Range(1f, 1.8f);
                Debug.Log(Position);
                // With GoldTime below SilverTime and SilverTime below BronzeTime, the branches
                // exclude each other, because the silver and bronze branches also require
                // PlayersTime to be above the next faster limit.
                if (PlayersTime < GoldTime)
                {
                    GameObject.Find("MainText").GetComponent<Text>().text = "GOLD";
                    GameObject.Find("Medal").GetComponent<Image>().overrideSprite = Gold;
                    Once = 2;

                    // Full gold pay goes to any held result except gold. For example, Position 2
                    // with GoldMoney 300 pays 300 and sets Position to 1, while a repeat gold with
                    // DefaultMoney 100 pays 50.
                    if (Position == 2 || Position == 3 || Position == 4 || Position == 0 || Position == 5)
                    {
                        CurrentMoney = GoldMoney;
                        CurrentXP = GoldXP;
                        Position = 1;
                    }
                    else
                    {
                        CurrentMoney = DefaultMoney/2;
                        CurrentXP = DefaultXP/2;
                    }
                }
                if (PlayersTime < SilverTime)
                {
                    if (PlayersTime > GoldTime)
                    {
                        GameObject.Find("MainText").GetComponent<Text>().text = "SILVER";
                        GameObject.Find("Medal").GetComponent<Image>().overrideSprite = Silver;
                        Once = 2;

                        // Full silver pay is given only when silver improves on the held result.
                        // Position 1 or 2 gets DefaultMoney / 2.5, so 100 gives 40.
                        if (Position == 3 || Position == 4 || Position == 0 || Position == 5)
                        {
                            CurrentMoney = SilverMoney;
                            CurrentXP = SilverXP;
                            Position = 2;
                        }
                        else
                        {
                            CurrentMoney = DefaultMoney / 2.5f;
                            CurrentXP = DefaultXP / 2.5f;
                        }
                    }
                }
                if (PlayersTime < BronzeTime)
                {
                    if (PlayersTime > SilverTime)
                    {
                        GameObject.Find("MainText").GetComponent<Text>().text = "BRONZE";
                        GameObject.Find("Medal").GetComponent<Image>().overrideSprite = Bronze;
                        Once = 2;

                        Debug.Log(Position);

                        // Bronze pays in full only over none, fail or unlocked; a held gold or
                        // silver gets DefaultMoney / 3.
                        if (Position == 0 || Position == 4 || Position == 5)
                        {
                            CurrentMoney = BronzeMoney;
                            CurrentXP = BronzeXP;
                            Position = 3;
                        }
                        else
                        {
                            CurrentMoney = DefaultMoney / 3;
                            CurrentXP = DefaultXP / 3;
                        }
                    }
                }

                // A fail relabels the next-level button so NextL goes to the menu. Full
                // DefaultMoney is paid only when Position is 0; otherwise the fail pays a sixth.
                if (PlayersTime > BronzeTime)
                {
                    Debug.Log("Fail");
                    GameObject.Find("MainText").GetComponent<Text>().text = "    FAIL";
                    GameObject.Find("Medal").GetComponent<Image>().overrideSprite = Fail;
                    GameObject.Find("NextLevel").transform.GetChild(0).GetComponent<Text>().text = "Back To Menu";
                    Once = 2;

                    if (Position == 0)
                    {
                        CurrentMoney = DefaultMoney;
                        CurrentXP = DefaultXP;
                        Position = 4;
                    }
                    else
                    {
                        CurrentMoney = DefaultMoney / 6f;
                        CurrentXP = DefaultXP / 6f;
                    }
                }

                // Started once. The totals are read after the wait, so they use Engine as it is at
                // that moment.
                StartCoroutine(SaveVariables());
            }

            // The bonus shrinks as the engine damage grows: with Engine at 40 and RandomValueM
            // 1.2, (100-40)*1.2 = 72, added to CurrentMoney. The totals use Engine itself, not
            // the lerping Damage, so the delayed save matches the final totals shown.
            TotalMoney = ((100 - GetComponent<Drivetrain>().Engine) * RandomValueM) + CurrentMoney;
            TotalXP = ((100 - GetComponent<Drivetrain>().Engine) * RandomValueXP) + CurrentXP;

            // Each label counts up from 0 to its value as Timer goes from 0 to 1.
            GameObject.Find("Money").GetComponent<Text>().text = Mathf.Lerp(0, CurrentMoney, Timer).ToString("f0") + "$";
            GameObject.Find("XP#1").GetComponent<Text>().text = Mathf.Lerp(0, CurrentXP, Timer).ToString("f0") + "XP";

            GameObject.Find("TotalMoney").GetComponent<Text>().text = Mathf.Lerp(0, TotalMoney, Timer).ToString("f0") + "$";
            GameObject.Find("TotalXP").GetComponent<Text>().text = Mathf.Lerp(0, TotalXP, Timer).ToString("f0") + "XP";

            // The prefix is fixed text and the seconds are not split into minutes, so 75.3 shows
            // as 00:75.30.
            GameObject.Find("Number").GetComponent<Text>().text = "00:" + TimeResult.ToString("f2");
            GameObject.Find("Percantage").GetComponent<Text>().text = Damage.ToString("f0") + "%";

            GameObject.Find("Main Camera").GetComponent<Save>().SaveON = true;

            // These labels show the bonus built from the animating Damage rather than from Engine.
            GameObject.Find("Money#2").GetComponent<Text>().text = Mathf.Lerp(0, ((100 - Damage) * RandomValueM), Timer).ToString("f0") + "$";
            GameObject.Find("XP#2").GetComponent<Text>().text = Mathf.Lerp(0, ((100 - Damage) * RandomValueXP), Timer).ToString("f0") + "XP";
        }
    }

    /// <summary>
    /// Adds to the Save component's running XP and Money rather than replacing them.
    /// </summary>
    public IEnumerator SaveVariables()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("Main Camera").GetComponent<Save>().XP += TotalXP;
        GameObject.Find("Main Camera").GetComponent<Save>().Money += TotalMoney;
    }

    /// <summary>
    /// Loads the menu scene by name, the same scene NextL loads after a fail.
    /// </summary>
    public void BackToMenu()
    {
        Application.LoadLevel("2.Menu");
    }

    /// <summary>
    /// Handler for the Start button. It enables driving, controls and sound, shows the gold target
    /// first, and sets LevelStart so Update begins counting PlayersTime.
    /// </summary>
    public void Hide()
    {
        GetComponent<Drivetrain>().enabled = true;
        GetComponent<Drivetrain>().Show = true;
        GetComponent<AudioSource>().enabled = true;
        Control.SetActive(true);
        UI_Buttons.SetActive(true);
        GameObject.Find("TimeTarget").GetComponent<Text>().text = "Gold Time:   " + GoldTime.ToString("f2") + "s";
        GameObject.Find("StartPanel").GetComponent<Animation>().Play("Hide");
        GameObject.Find("Time").GetComponent<Animation>().Play("TimeShow");
        GameObject.Find("Main Camera").GetComponent<SmoothCameraFollow>().LevelStart = true;
    }
}
