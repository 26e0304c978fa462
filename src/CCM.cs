/*
 * Drives the car selection and level-panel screens of a menu, reading and writing money, ownership
 * flags and the chosen car through a Save component on the same GameObject. CN is the index, 1 to
 * 3, of the car on display. Next and Previous cycle CN, record it in VisualSave, and copy it into
 * Save.CarNumber only when that car is owned, then call SetCars to show the matching model and the
 * buy or paint controls. BuyAudi1 and BuyGTRCar spend Money, set an ownership flag to 1 and
 * refresh the view. FixedUpdate re-applies the level panel and the stats and materials for CN on
 * every physics step, so these follow any change without further calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class CCM : MonoBehaviour
{
    /// <summary>
    /// The three car models; SetCars leaves one of them active for each valid CN: CN 1 shows c1, CN
    /// 2 shows c3 and CN 3 shows c2.
    /// </summary>
    public GameObject c1;
    public GameObject c2;
    public GameObject c3;
    /// <summary>
    /// Per-car materials handed to VisualTuning in FixedUpdate; the suffix of each Body and Wheel
    /// field, and the first number of each Interior pair, match the CN value they are used for.
    /// </summary>
    public Material CarBody_1;
    public Material CarBody_2;
    public Material CarBody_3;
    public Material CarWheel_1;
    public Material CarWheel_2;
    public Material CarWheel_3;
    public Material CarInterior_1_1;
    public Material CarInterior_1_2;
    public Material CarInterior_2_1;
    public Material CarInterior_2_2;
    public Material CarInterior_3_1;
    public Material CarInterior_3_2;

    /// <summary>
    /// Index of the displayed car, kept in 1..3 by Next and Previous and copied as-is into
    /// Save.CarNumber and VisualSave.CarNumber; a value outside 1..3 matches no branch in SetCars
    /// or FixedUpdate.
    /// </summary>
    [HideInInspector]
    public float CN;
    public bool GTR_Car;
    [HideInInspector]
    public Sprite GTR_Image;
    [HideInInspector]
    public Sprite GolfCar_Image;
    [HideInInspector]
    public Sprite AudiCar1_Image;
    [HideInInspector]
    public GameObject CarText;
    [HideInInspector]
    public GameObject SpeedNumber;
    [HideInInspector]
    public GameObject AccNumber;
    [HideInInspector]
    public GameObject WeightNumber;
    [HideInInspector]
    public GameObject DurabilityText;
    [HideInInspector]
    public GameObject HandlingText;
    [HideInInspector]
    public GameObject BuyPanelText;
    [HideInInspector]
    public GameObject ColourT;
    [HideInInspector]
    public GameObject ColourB;
    [HideInInspector]
    public GameObject GTR_LevelPanel;
    [HideInInspector]
    public GameObject GolfCar_LevelPanel;
    [HideInInspector]
    public GameObject AudiCar1_LevelPanel;
    [HideInInspector]
    public GameObject BuyPanel;
    [HideInInspector]
    public GameObject CarPicture;
    public GameObject BuyButton_1;
    public GameObject BuyButton_2;
    /// <summary>
    /// Index of the level panel shown by FixedUpdate, 1 to 3, wrapped by NextLevel and
    /// PreviousLevel and independent of CN.
    /// </summary>
    float LevelPanel = 1;
    /// <summary>
    /// Buy handler for the car shown at CN 2; with Money 6000 the purchase leaves 100, while 5899
    /// buys nothing and changes nothing. On success it sets AudiCar1 to 1, raises SaveON, stores
    /// the current CN (not a fixed 2) as the chosen car and refreshes the view.
    /// </summary>
    public void BuyAudi1()
    {
        if (this.gameObject.GetComponent<Save>().Money >= 5900)
        {
            this.gameObject.GetComponent<Save>().Money -= 5900;
            this.gameObject.GetComponent<Save>().AudiCar1 = 1;
            this.gameObject.GetComponent<Save>().SaveON = true;
            this.gameObject.GetComponent<Save>().CarNumber = CN;
            SetCars();
        }
    }

    /// <summary>
    /// Same steps as BuyAudi1 for the car shown at CN 3, priced at 7500 and setting GTRCar.
    /// </summary>
    public void BuyGTRCar()
    {
        if (this.gameObject.GetComponent<Save>().Money >= 7500)
        {
            this.gameObject.GetComponent<Save>().Money -= 7500;
            this.gameObject.GetComponent<Save>().GTRCar = 1;
            this.gameObject.GetComponent<Save>().SaveON = true;
            this.gameObject.GetComponent<Save>().CarNumber = CN;
            SetCars();
        }
    }

    /// <summary>
    /// Shows the model for CN and chooses between paint and buy controls: CN 1 always gets the
    /// paint button, while CN 2 and 3 get it only when AudiCar1 or GTRCar is 1; otherwise the
    /// matching buy button appears, the paint label is blanked and its Button is disabled. Both buy
    /// buttons are hidden first, so at most one is visible.
    /// </summary>
    public void SetCars()
    {
        if (CN == 1)
        {
            c1.SetActive(true);
            c2.SetActive(false);
            c3.SetActive(false);
            BuyButton_1.SetActive(false);
            BuyButton_2.SetActive(false);
            ColourT.GetComponent<Text>().text = "Car Paint";
            ColourB.GetComponent<Button>().enabled = true;
        }
        if (CN == 2)
        {
            c1.SetActive(false);
            c2.SetActive(false);
            c3.SetActive(true);
            BuyButton_1.SetActive(false);
            BuyButton_2.SetActive(false);
            if (this.gameObject.GetComponent<Save>().AudiCar1 == 1)
            {
                ColourT.GetComponent<Text>().text = "Car Paint";
                ColourB.GetComponent<Button>().enabled = true;
            }
            else
            {
                BuyButton_1.SetActive(true);
                ColourT.GetComponent<Text>().text = string.Empty;
                ColourB.GetComponent<Button>().enabled = false;
            }

        }
        if (CN == 3)
        {
            c1.SetActive(false);
            c2.SetActive(true);
            c3.SetActive(false);
            BuyButton_1.SetActive(false);
            BuyButton_2.SetActive(false);
            if (this.gameObject.GetComponent<Save>().GTRCar == 1)
            {
                ColourT.GetComponent<Text>().text = "Car Paint";
                ColourB.GetComponent<Button>().enabled = true;
            }
            else
            {
                BuyButton_2.SetActive(true);
                ColourT.GetComponent<Text>().text = string.Empty;
                ColourB.GetComponent<Button>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Advances CN with wrap-around, so 3 becomes 1. VisualSave always receives the new CN, but
    /// Save.CarNumber changes only for CN 1 or an owned car, so stepping onto an unowned car keeps
    /// the previously chosen car saved. SaveON is raised in every case before the view is
    /// refreshed.
    /// </summary>
    public void Next()
    {
        CN++;
        if (CN > 3) { CN = 1; }
        this.gameObject.GetComponent<VisualSave>().CarNumber = CN;

        if (CN == 1)
        {
            this.gameObject.GetComponent<Save>().CarNumber = CN;
            this.gameObject.GetComponent<VisualSave>().CarNumber = 1;
        }

        if (CN == 2)
        {
            if (this.gameObject.GetComponent<Save>().AudiCar1 == 1)
            {
                this.gameObject.GetComponent<Save>().CarNumber = CN;
            }
        }

        if (CN == 3)
        {
            if (this.gameObject.GetComponent<Save>().GTRCar == 1)
            {
                this.gameObject.GetComponent<Save>().CarNumber = CN;
            }
        }

        this.gameObject.GetComponent<Save>().SaveON = true;
        SetCars();
    }

    /// <summary>
    /// Mirror of Next: 1 wraps to 3, and the same ownership rule decides whether Save.CarNumber
    /// changes.
    /// </summary>
    public void Previous()
    {
        CN--;
        if (CN < 1) { CN = 3; }
        this.gameObject.GetComponent<VisualSave>().CarNumber = CN;

        if (CN == 1)
        {
            this.gameObject.GetComponent<Save>().CarNumber = CN;
        }

        if (CN == 2)
        {
            if (this.gameObject.GetComponent<Save>().AudiCar1 == 1)
            {
                this.gameObject.GetComponent<Save>().CarNumber = CN;
            }
        }

        if (CN == 3)
        {
            if (this.gameObject.GetComponent<Save>().GTRCar == 1)
            {
                this.gameObject.GetComponent<Save>().CarNumber = CN;
            }
        }

        this.gameObject.GetComponent<Save>().SaveON = true;
        SetCars();
    }

    /// <summary>
    /// Moves the level panel forward, 3 wrapping to 1; the panels themselves switch on the next
    /// FixedUpdate.
    /// </summary>
    public void NextLevel()
    {
        LevelPanel++;
        if (LevelPanel > 3) { LevelPanel = 1; }
    }

    public void PreviousLevel()
    {
        LevelPanel--;
        if (LevelPanel < 1) { LevelPanel = 3; }
    }

    /// <summary>
    /// Pushes the initial CN into Save, shows c1 and hides c2 before SetCars applies the
    /// CN-specific state, then sets VisualSave.CarNumber before starting its Load coroutine.
    /// </summary>
    void Start()
    {
        this.gameObject.GetComponent<Save>().CarNumber = CN;
        this.gameObject.GetComponent<Save>().SaveON = true;

        c1.SetActive(true);
        c2.SetActive(false);

        SetCars();

        this.gameObject.GetComponent<VisualSave>().CarNumber = CN;
        StartCoroutine(GetComponent<VisualSave>().Load());
    }

    /// <summary>
    /// Runs every physics step. The first part shows the level panel for LevelPanel and, for 2 and
    /// 3, covers it with BuyPanel unless the car is owned or UI.Development is true; the second
    /// part writes the car number label and, for CN 1 to 3, the stat texts and VisualTuning
    /// materials.
    /// </summary>
    void FixedUpdate()
    {
        if (LevelPanel == 1)
        {
            GolfCar_LevelPanel.SetActive(true);
            AudiCar1_LevelPanel.SetActive(false);
            GTR_LevelPanel.SetActive(false);
            BuyPanel.SetActive(false);

            CarPicture.GetComponent<Image>().overrideSprite = GolfCar_Image;
        }

        if (LevelPanel == 2)
        {
            GolfCar_LevelPanel.SetActive(false);
            AudiCar1_LevelPanel.SetActive(true);
            GTR_LevelPanel.SetActive(false);

            if (this.gameObject.GetComponent<Save>().AudiCar1 == 1 || this.gameObject.GetComponent<UI>().Development)
            {
                BuyPanel.SetActive(false);
            }
            else
            {
                BuyPanel.SetActive(true);
                BuyPanelText.GetComponent<Text>().text = "You have to buy the car first";
            }

            CarPicture.GetComponent<Image>().overrideSprite = AudiCar1_Image;
        }

        if (LevelPanel == 3)
        {
            GolfCar_LevelPanel.SetActive(false);
            AudiCar1_LevelPanel.SetActive(false);
            GTR_LevelPanel.SetActive(true);

            if (this.gameObject.GetComponent<Save>().GTRCar == 1 || this.gameObject.GetComponent<UI>().Development)
            {
                BuyPanel.SetActive(false);
            }
            else
            {
                BuyPanel.SetActive(true);
                BuyPanelText.GetComponent<Text>().text = "You have to buy the car first";
            }

            CarPicture.GetComponent<Image>().overrideSprite = GTR_Image;
        }

        // For CN 2 the label reads "#2"; a whole-number float prints without decimals.
        CarText.GetComponent<Text>().text = "#" + CN;

        if (CN == 1)
        {
            // Stats and materials are written only while GameObject.Find locates an active object
            // named Speed_Number, so VisualTuning keeps its previous materials while that object
            // is absent or inactive.
            if (GameObject.Find("Speed_Number") != null)
            {
                SpeedNumber.GetComponent<Text>().text = "180KM/H";
                AccNumber.GetComponent<Text>().text = "5.0 s";
                WeightNumber.GetComponent<Text>().text = "1300KG";
                DurabilityText.GetComponent<Text>().text = "Bad";
                HandlingText.GetComponent<Text>().text = "Normal";
                this.gameObject.GetComponent<VisualTuning>().WM = CarWheel_1;
                this.gameObject.GetComponent<VisualTuning>().BM = CarBody_1;
                this.gameObject.GetComponent<VisualTuning>().Cloth = CarInterior_1_1;
                this.gameObject.GetComponent<VisualTuning>().Leather = CarInterior_1_2;

            }
        }

        if (CN == 2)
        {
            if (GameObject.Find("Speed_Number") != null)
            {
                SpeedNumber.GetComponent<Text>().text = "190KM/H";
                AccNumber.GetComponent<Text>().text = "4.8 s";
                WeightNumber.GetComponent<Text>().text = "1520KG";
                DurabilityText.GetComponent<Text>().text = "Good";
                HandlingText.GetComponent<Text>().text = "Normal";
                this.gameObject.GetComponent<VisualTuning>().WM = CarWheel_2;
                this.gameObject.GetComponent<VisualTuning>().BM = CarBody_2;
                this.gameObject.GetComponent<VisualTuning>().Cloth = CarInterior_2_1;
                this.gameObject.GetComponent<VisualTuning>().Leather = CarInterior_2_2;
            }
        }

        if (CN == 3)
        {
            if (GameObject.Find("Speed_Number") != null)
            {
                SpeedNumber.GetComponent<Text>().text = "250KM/H";
                AccNumber.GetComponent<Text>().text = "3.0 s";
                WeightNumber.GetComponent<Text>().text = "1740KG";
                DurabilityText.GetComponent<Text>().text = "Excellent";
                HandlingText.GetComponent<Text>().text = "Normal";
                this.gameObject.GetComponent<VisualTuning>().WM = CarWheel_3;
                this.gameObject.GetComponent<VisualTuning>().BM = CarBody_3;
                this.gameObject.GetComponent<VisualTuning>().Cloth = CarInterior_3_1;
                this.gameObject.GetComponent<VisualTuning>().Leather = CarInterior_3_2;
            }
        }
    }


}
