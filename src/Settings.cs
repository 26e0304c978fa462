/*
 * Backs a settings menu: it cycles the quality level, lets the player browse and select a control
 * scheme, toggles a confirmation object and plays the panel's show and hide animations. Control is
 * the scheme being browsed, while Save.Control is the one in use. NextControl and PreviousControl
 * change only Control, and SetControls redraws the page, whose labels and range depend on whether
 * Save.DeviceOS is "m". SelectControl is the only method here that copies the browsed value into
 * Save and raises SaveON.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{
    /// <summary>
    /// Name of the current quality level, matched against QualityLevel names in Graphics.
    /// </summary>
    public string GraphicsT;
    bool Once;

    [HideInInspector]
    public GameObject GraphicsText;

    [HideInInspector]
    public GameObject Select_Text;

    [HideInInspector]
    public GameObject Control_Image;

    [HideInInspector]
    public GameObject Control_Text;

    [HideInInspector]
    public Sprite Control_1;

    [HideInInspector]
    public Sprite Control_2;

    [HideInInspector]
    public Sprite Control_3;

    [HideInInspector]
    public Sprite Mobile_Control_Gamepad;

    [HideInInspector]
    public GameObject PC_Control_Text;

    [HideInInspector]
    public GameObject PC_Control_Info;

    [HideInInspector]
    public GameObject PC_Control_Select;

    [HideInInspector]
    public GameObject PC_Control_Gamepad;

    /// <summary>
    /// Scheme being browsed: 1 to 3 when DeviceOS is "m", 1 to 2 otherwise; Start loads it from
    /// Save.
    /// </summary>
    public float Control;

    [HideInInspector]
    public GameObject SettingsPanel;

    [HideInInspector]
    public GameObject NameCheck;

    /// <summary>
    /// Reads the current quality name into GraphicsT and the label, then starts browsing from the
    /// saved scheme.
    /// </summary>
    void Start()
    {
        GraphicsT = QualitySettings.currentLevel.ToString();
        GraphicsText.GetComponent<Text>().text = "Graphics:   " + QualitySettings.currentLevel.ToString();
        Control = this.gameObject.GetComponent<Save>().Control;
        SetControls();
    }

    /// <summary>
    /// Stores the browsed scheme in Save and marks the Selected label on whichever page, mobile or
    /// PC, is in use.
    /// </summary>
    public void SelectControl()
    {
        if (this.gameObject.GetComponent<Save>().DeviceOS == "m")
        {
            Select_Text.GetComponent<Text>().text = "Selected";
        }
        else
        {
            PC_Control_Select.GetComponent<Text>().text = "Selected";
        }

        this.gameObject.GetComponent<Save>().Control = Control;
        this.gameObject.GetComponent<Save>().SaveON = true;
    }

    /// <summary>
    /// Redraws the control page for Control and labels it Selected when it equals Save.Control,
    /// otherwise Select. On mobile, 1, 2 and 3 show the button, tilt and gamepad images; elsewhere,
    /// 1 shows the keyboard help text and 2 the gamepad object, each hiding the other. A value with
    /// no branch leaves the page unchanged.
    /// </summary>
    public void SetControls()
    {
        if (this.gameObject.GetComponent<Save>().DeviceOS == "m")
        {
            if (Control == 1)
            {
                Control_Image.GetComponent<Image>().overrideSprite = Control_1;
                Control_Text.GetComponent<Text>().text = "Button Control";
                if (this.gameObject.GetComponent<Save>().Control == 1)
                {
                    Select_Text.GetComponent<Text>().text = "Selected";
                }
                else
                {
                    Select_Text.GetComponent<Text>().text = "Select";
                }
            }

            if (Control == 2)
            {
                Control_Image.GetComponent<Image>().overrideSprite = Control_2;
                Control_Text.GetComponent<Text>().text = "Tilt Control";
                if (this.gameObject.GetComponent<Save>().Control == 2)
                {
                    Select_Text.GetComponent<Text>().text = "Selected";
                }
                else
                {
                    Select_Text.GetComponent<Text>().text = "Select";
                }
            }

            if (Control == 3)
            {
                Control_Image.GetComponent<Image>().overrideSprite = Mobile_Control_Gamepad;
                Control_Text.GetComponent<Text>().text = "Gamepad Control:";
                if (this.gameObject.GetComponent<Save>().Control == 3)
                {
                    Select_Text.GetComponent<Text>().text = "Selected";
                }
                else
                {
                    Select_Text.GetComponent<Text>().text = "Select";
                }
            }
        }
        else
        {
            if (Control == 1)
            {
                PC_Control_Text.GetComponent<Text>().text = "Keyboard Control:";
                PC_Control_Info.GetComponent<Text>().text =
                    "\nWASD - CAR Control    " +
                    "\nSpace Bar - Hand Brake" +
                    "\nE - Slow Motion        T - Fps Counter" +
                    "                   U - Next Song       i - Previous Song" +
                    "\nR - Repair Car       Enter - Respawn Car" +
                    "\n1,2,3,4,5,6 - Change Camera";
                if (this.gameObject.GetComponent<Save>().Control == 1)
                {
                    PC_Control_Select.GetComponent<Text>().text = "Selected";
                }
                else
                {
                    PC_Control_Select.GetComponent<Text>().text = "Select";
                }
                PC_Control_Gamepad.SetActive(false);
                PC_Control_Info.SetActive(true);
            }

            if (Control == 2)
            {
                PC_Control_Text.GetComponent<Text>().text = "Gamepad Control:";
                if (this.gameObject.GetComponent<Save>().Control == 2)
                {
                    PC_Control_Select.GetComponent<Text>().text = "Selected";
                }
                else
                {
                    PC_Control_Select.GetComponent<Text>().text = "Select";
                }
                PC_Control_Gamepad.SetActive(true);
                PC_Control_Info.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Wraps past the last scheme for the platform: on mobile 3 goes to 4 and is reset to 1,
    /// elsewhere 2 goes to 3 and is reset to 1.
    /// </summary>
    public void NextControl()
    {
        Control++;
        if (this.gameObject.GetComponent<Save>().DeviceOS == "m")
        {
            if (Control == 4)
            {
                Control = 1;
            }
        }
        else
        {
            if (Control == 3)
            {
                Control = 1;
            }
        }
        SetControls();
    }

    /// <summary>
    /// Wraps 1 back to 3 on mobile or to 2 elsewhere.
    /// </summary>
    public void PreviousControl()
    {
        Control--;
        if (this.gameObject.GetComponent<Save>().DeviceOS == "m")
        {
            if (Control == 0)
            {
                Control = 3;
            }
        }
        else
        {
            if (Control == 0)
            {
                Control = 2;
            }
        }
        SetControls();
    }

    /// <summary>
    /// Steps the quality level one place in the cycle Fastest, Fast, Simple, Good, Beautiful,
    /// Fantastic, then back to Fastest. Once is set on entry and cleared by the first matching
    /// branch, so at most one step is taken per call; if GraphicsT names none of the listed levels,
    /// nothing changes. GraphicsT and the label are then read back from QualitySettings.
    /// </summary>
    public void Graphics()
    {
        Once = true;

        if (GraphicsT == "Fantastic" && Once)
        {
            QualitySettings.currentLevel = QualityLevel.Fastest;
            Once = false;
        }
        if (GraphicsT == "Fastest" && Once)
        {
            QualitySettings.currentLevel = QualityLevel.Fast;
            Once = false;
        }
        if (GraphicsT == "Fast" && Once)
        {
            QualitySettings.currentLevel = QualityLevel.Simple;
            Once = false;
        }
        if (GraphicsT == "Simple" && Once)
        {
            QualitySettings.currentLevel = QualityLevel.Good;
            Once = false;
        }
        if (GraphicsT == "Good" && Once)
        {
            QualitySettings.currentLevel = QualityLevel.Beautiful;
            Once = false;
        }
        if (GraphicsT == "Beautiful" && Once)
        {
            QualitySettings.currentLevel = QualityLevel.Fantastic;
            Once = false;
        }

        GraphicsT = QualitySettings.currentLevel.ToString();
        GraphicsText.GetComponent<Text>().text = "Graphics:   " + QualitySettings.currentLevel.ToString();
    }

    /// <summary>
    /// Toggles the NameCheck object, showing it when hidden and hiding it when shown.
    /// </summary>
    public void ClearAllData()
    {
        if (NameCheck.active == true)
        { NameCheck.active = false; }
        else
        { NameCheck.active = true; }
        
    }

    /// <summary>
    /// Sets Save.Restart to 1, while SaveName sets 2; what each value does is decided by Save.
    /// </summary>
    public void DeleteName()
    {
        this.gameObject.GetComponent<Save>().Restart = 1;
    }

    public void SaveName()
    {
        this.gameObject.GetComponent<Save>().Restart = 2;
    }

    /// <summary>
    /// Plays clip Set_1 on the panel's Animation component; HideSet plays Set_2.
    /// </summary>
    public void ShowSet()
    {
        SettingsPanel.GetComponent<Animation>().Play("Set_1");
    }

    public void HideSet()
    {
        SettingsPanel.GetComponent<Animation>().Play("Set_2");
    }
}
