/*
 * Exercises the main menu scene through its button handlers: the news and garage screens, choosing
 * and buying cars, paint, skins, finishes and interiors with their level and price locks, campaign
 * panels and level buttons, unlocking levels with credits, in-app purchases, control and graphics
 * settings, clearing data and saving progress. Each test opens the menu, often with starting
 * values passed as key–value pairs, invokes named methods on menu scripts and asserts on clips,
 * sprites, texts, material colours, Save's fields and PlayerPrefs. Numbers such as Money, Credit
 * and Adverts are read from PlayerPrefs only after a frame has run, while the tuning strings are
 * checked at once.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void NewsOpensThenStoresAndGoesToTheMainScreen()
    {
        PlayerPrefs.SetString("PlayersName", "Alice");
        Menu();
        // The first News call opens the panel. With MainScreen hidden, the second call stores News
        // = 1, plays the closing clip and shows MainScreen again.
        Call("UI", "News");
        Assert.True(Obj("NewsPanel").activeSelf);
        Assert.Equal("NewsPanel_1", Clip("NewsPanel"));
        Obj("MainScreen").SetActive(false);
        Call("UI", "News");
        Assert.Equal(1, PlayerPrefs.GetFloat("News"));
        Assert.Equal("NewsPanel_2", Clip("NewsPanel"));
        Assert.True(Obj("MainScreen").activeSelf);
    }

    [Fact]
    public void GarageScreensMoveAndRelabel()
    {
        Menu();
        // Garage slides the main screen 2105 units left and brings the garage to x = 0. Back,
        // further down, reverses both and plays Camera_2.
        Call("UI", "Garage");
        Assert.Equal("Camera_1", Clip("Main Camera"));
        Assert.Equal(-2105, Obj("MainScreen").GetComponent<RectTransform>().anchoredPosition.x);
        Assert.Equal(0, Obj("GarageSreen").GetComponent<RectTransform>().anchoredPosition.x);
        // T_Visual and T_Colour each toggle: the first call relabels the button Back (T_Visual
        // also hides Info), and the second call restores the label.
        Call("UI", "T_Visual");
        Assert.Equal("Back", Text("VisualT"));
        Assert.False(Obj("Info").activeSelf);
        Call("UI", "T_Visual");
        Assert.Equal("Tuning", Text("VisualT"));
        Call("UI", "T_Colour");
        Assert.Equal("Back", Text("ColourT"));
        Assert.True(Obj("Colour_T").activeSelf);
        Assert.Equal("Camera_1", Clip("Main Camera"));
        // Showing wheel colours while the paint board is open plays Camera_3. Closing the paint
        // board then plays Camera_4, and the interior board closed with HideEv plays Camera_8.
        Call("VisualTuning", "WCShow");
        Assert.Equal("Camera_3", Clip("Main Camera"));
        Call("UI", "T_Colour");
        Assert.Equal("Car Paint", Text("ColourT"));
        Assert.Equal("Camera_4", Clip("Main Camera"));
        Call("VisualTuning", "InteriorS");
        Call("VisualTuning", "HideEv");
        Assert.Equal("Camera_8", Clip("Main Camera"));
        Call("UI", "Back");
        Assert.Equal("Camera_2", Clip("Main Camera"));
        Assert.Equal(0, Obj("MainScreen").GetComponent<RectTransform>().anchoredPosition.x);
        Assert.True(Obj("Info").activeSelf);
    }

    [Fact]
    public void CarChoiceShowsStatsAndTheBuyButtonOfACarNotOwned()
    {
        Menu();
        // Car 1 is owned from the start. While unowned car 2 is shown, its buy button is up, its
        // colour button is disabled, and Save.CarNumber stays 1.
        Assert.Equal("#1", Text("CarText"));
        Assert.Equal("180KM/H", Text("Speed_Number"));
        Call("CCM", "Next");
        Frames(1);
        Assert.Equal("#2", Text("CarText"));
        Assert.Equal("190KM/H", Text("Speed_Number"));
        Assert.Equal("Good", Text("DurabilityText"));
        Assert.True(Obj("Audi").activeSelf && Obj("BuyCar_1").activeSelf);
        Assert.False(Obj("ColourB").GetComponent<Button>().enabled);
        Assert.Equal(1, Cam<Save>().CarNumber);
        Call("CCM", "Next");
        Frames(1);
        Assert.Equal("250KM/H", Text("Speed_Number"));
        Assert.True(Obj("GTR").activeSelf && Obj("BuyCar_2").activeSelf && !Obj("BuyCar_1").activeSelf);
        // Next followed by Previous comes back to #3.
        Call("CCM", "Next", "Previous");
        Frames(1);
        Assert.Equal("#3", Text("CarText"));
    }

    [Fact]
    public void BuyingACarTakesItsPriceAndKeepsIt()
    {
        // 5900 is exactly the Audi's price: buying it leaves 0, hides the buy button and enables
        // the colour button. The GTR can't be bought with 0 and keeps its button.
        Menu(("Money", 5900));
        Call("CCM", "Next", "BuyAudi1");
        Assert.Equal(0, Cam<Save>().Money);
        Assert.False(Obj("BuyCar_1").activeSelf);
        Assert.True(Obj("ColourB").GetComponent<Button>().enabled);
        Call("CCM", "Next", "BuyGTRCar");
        Assert.Equal(0, Cam<Save>().GTRCar);
        Assert.True(Obj("BuyCar_2").activeSelf);
        Frames(1);
        // One frame later, the purchase, the money and car number 2 are in PlayerPrefs.
        Assert.Equal(1, PlayerPrefs.GetFloat("AudiCar1"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Money"));
        Assert.Equal(2, PlayerPrefs.GetFloat("CarNumber"));
    }

    [Fact]
    public void PaintGoesToTheBodyOrTheWheels()
    {
        Menu();
        // C5 paints the body red, marks swatch 5 as chosen (C_5_2) and swatch 1 as not (C_1_1),
        // and stores the choice under key "1".
        Call("VisualTuning", "BCShow", "C5");
        Assert.Equal("Body Paint", Text("MainBoardTextObj"));
        Assert.True(Cam<CCM>().CarBody_1.color == Color.red);
        Assert.Equal("C_5_2", Sprite("Color_5"));
        Assert.Equal("C_1_1", Sprite("Color_1"));
        // Across these tests, the four flags mark a skin, the wheels, an interior and a finish, in
        // that order, followed by the item's number. Body paint sets none of them.
        Assert.Equal("False#False#False#False#5", PlayerPrefs.GetString("1"));
        // Wheel paint goes to key "1.1" with the second flag set. It leaves the body red, plays
        // Camera_3 and hides the skin button.
        Call("VisualTuning", "WCShow", "C3");
        Assert.Equal("Camera_3", Clip("Main Camera"));
        Assert.False(Obj("SkinButton").activeSelf);
        Assert.True(Cam<CCM>().CarWheel_1.color == Color.green);
        Assert.True(Cam<CCM>().CarBody_1.color == Color.red);
        Assert.Equal("False#True#False#False#3", PlayerPrefs.GetString("1.1"));
    }

    [Fact]
    public void FinishesOpenByLevelAndCostMoreThanTheirPrice()
    {
        Menu(("XP", 3200), ("Money", 1000));
        // At 3200 XP, T1 sets a glossiness of 1 and is stored under "1.3", while T2 stays locked.
        Call("VisualTuning", "BCShow", "T1");
        Assert.Equal(1, Cam<CCM>().CarBody_1.GetFloat("_Glossiness"));
        Assert.Equal("ON", Sprite("ColorType_1"));
        Assert.Equal("False#False#False#True#1", PlayerPrefs.GetString("1.3"));
        Call("VisualTuning", "T2");
        Assert.Equal(0, Cam<Save>().CT1);
        PlayerPrefs.SetFloat("XP", 4600);
        // At 4600 XP, T2 is open, but 1000 money fails and 1001 succeeds, leaving 1. The money
        // held must exceed the price of 1000, not just equal it.
        Menu();
        Call("VisualTuning", "BCShow", "T2");
        Assert.Equal(0, Cam<Save>().CT1);
        Assert.Equal(1000, Cam<Save>().Money);
        Cam<Save>().Money = 1001;
        Call("VisualTuning", "T2");
        Assert.Equal(1, Cam<Save>().CT1);
        Assert.Equal(1, Cam<Save>().Money);
        Assert.Equal(0, Cam<CCM>().CarBody_1.GetFloat("_Glossiness"));
        Assert.Equal("ON", Sprite("ColorType_2"));
        // T3 is not bought with 1 money left.
        Call("VisualTuning", "T3");
        Assert.Equal(0, Cam<Save>().CT2);
    }

    [Fact]
    public void SkinsOpenByLevelAndAreBoughtWithMoney()
    {
        Menu(("XP", 500), ("Money", 950));
        // At 500 XP, S1 costs 350 (950 → 600) and puts the Skin1 texture on the body. S2 is
        // refused and the money stays at 600.
        Call("VisualTuning", "BCShow", "S1");
        Assert.Equal(600, Cam<Save>().Money);
        Assert.Equal(1, Cam<Save>().Skin1);
        Assert.Equal("Skin1", Cam<CCM>().CarBody_1.GetTexture("_MainTex").name);
        Assert.Equal("True#False#False#False#1", PlayerPrefs.GetString("1"));
        Call("VisualTuning", "S2");
        Assert.Equal(0, Cam<Save>().Skin2);
        Assert.Equal(600, Cam<Save>().Money);
    }

    [Fact]
    public void SpecialSkinsTakeCreditOrOpenThePurchaseScreen()
    {
        Menu(("Credit", 75));
        // The first special skin takes all 75 credits and hides its lock. S_S3, with no credit
        // left, opens the purchase screen instead.
        Call("VisualTuning", "BCShow", "S_S1");
        Assert.Equal(0, Cam<Save>().Credit);
        Assert.Equal(1, Cam<Save>().Special_Skin1);
        Assert.False(Obj("Sskin_1.0").activeSelf);
        Assert.Equal("S_Skin1", Cam<CCM>().CarBody_1.GetTexture("_MainTex").name);
        Call("VisualTuning", "S_S3");
        Assert.Equal(0, Cam<Save>().Special_Skin3);
        Assert.Equal("InAppPurchase_Show", Clip("In-app_Purchase"));
    }

    [Fact]
    public void InteriorsOpenByLevelAndRecolourLeatherAndCloth()
    {
        Menu(("XP", 2100), ("Money", 501));
        // I2 is refused at 2100 XP and leaves 501. I1 costs 500, leaving 1, colours the leather
        // brown (94, 46, 0) and the cloth black, and is stored under "1.2".
        Call("VisualTuning", "I2");
        Assert.Equal(501, Cam<Save>().Money);
        Call("VisualTuning", "I1");
        Assert.Equal(1, Cam<Save>().Money);
        Assert.True(Cam<CCM>().CarInterior_1_2.color == new Color32(94, 46, 0, 255));
        Assert.True(Cam<CCM>().CarInterior_1_1.color == Color.black);
        Assert.Equal("False#False#True#False#1", PlayerPrefs.GetString("1.2"));
    }

    [Fact]
    public void OwnedInteriorIsOpenAndReplayedAtLevelFour()
    {
        // With the interior already bought and stored, 3200 XP gives level 4, and the menu shows
        // the interior unlocked and reapplies its colour.
        PlayerPrefs.SetString("1.2", "False#False#True#False#1");
        Menu(("XP", 3200), ("Interior1", 1));
        Assert.Equal(4, Cam<Save>().Level);
        Assert.False(Obj("Interior_1.0").activeSelf);
        Assert.True(Cam<CCM>().CarInterior_1_2.color == new Color32(94, 46, 0, 255));
    }

    [Fact]
    public void TuningBoardsSwitchAndLocksFollowSave()
    {
        Menu(("XP", 500));
        // 500 XP is level 1. Skin 1's lock shows and skin 2's image has no override sprite;
        // setting Skin1 to 1 hides the lock one frame later.
        Frames(100);
        Assert.Equal("Level 1", Text("LevelText"));
        Assert.True(Obj("skin_1.0").activeSelf);
        Assert.Equal("S_1_1", Sprite("skin_1"));
        Assert.Null(Obj("skin_2").GetComponent<Image>().overrideSprite);
        // CarSkin swaps between ALLSKIN and ALLCOLOR and relabels its button Paint or Skin.
        // Special opens ALLSPECIAL and Restart returns to ALLCOLOR.
        Call("VisualTuning", "BCShow", "CarSkin");
        Assert.True(Obj("ALLSKIN").activeSelf && !Obj("ALLCOLOR").activeSelf);
        Assert.Equal("Paint", Text("SkinButton.0"));
        Call("VisualTuning", "CarSkin");
        Assert.True(Obj("ALLCOLOR").activeSelf && !Obj("ALLSKIN").activeSelf);
        Assert.Equal("Skin", Text("SkinButton.0"));
        Call("VisualTuning", "Special");
        Assert.True(Obj("ALLSPECIAL").activeSelf && !Obj("ALLCOLOR").activeSelf);
        Call("VisualTuning", "Restart");
        Assert.True(Obj("ALLCOLOR").activeSelf && !Obj("ALLSPECIAL").activeSelf);
        // InteriorS opens its board with Camera_7, and HideEv closes both boards.
        Call("VisualTuning", "InteriorS");
        Assert.True(Obj("InteriorBoard").activeSelf);
        Assert.Equal("Camera_7", Clip("Main Camera"));
        Call("VisualTuning", "HideEv");
        Assert.False(Obj("InteriorBoard").activeSelf || Obj("ColourBoard").activeSelf);
        Cam<Save>().Skin1 = 1;
        Frames(1);
        Assert.False(Obj("skin_1.0").activeSelf);
    }

    [Fact]
    public void TuningIsReplayedAtTheNextMenuStart()
    {
        Menu(("XP", 2100), ("Money", 600));
        // Body C2, wheels C9 and interior I1 are chosen, then the menu is loaded again. After 60
        // frames, the blue body, the wheel colour (255, 247, 0, 0) and the brown leather are all
        // back.
        Call("VisualTuning", "BCShow", "C2", "WCShow", "C9", "I1");
        Load("2.Menu");
        Frames(60);
        Assert.True(Cam<CCM>().CarBody_1.color == Color.blue);
        Assert.True(Cam<CCM>().CarWheel_1.color == new Color32(255, 247, 0, 0));
        Assert.True(Cam<CCM>().CarInterior_1_2.color == new Color32(94, 46, 0, 255));
        Assert.Equal(1, Cam<CCM>().CN);
        Assert.True(Cam<VisualTuning>().Save);
    }

    [Fact]
    public void OwnedWheelFinishAfterAnInteriorKeepsTheInterior()
    {
        Menu(("XP", 4600), ("Money", 600), ("CT1", 1));
        // With CT1 owned, choosing T2 for the wheels after I1 writes "1.4" and leaves "1.2", so
        // the interior still returns on reload.
        Call("VisualTuning", "I1", "WCShow", "T2");
        Assert.Equal("False#False#True#False#1", PlayerPrefs.GetString("1.2"));
        Assert.Equal("False#True#False#True#2", PlayerPrefs.GetString("1.4"));
        Load("2.Menu");
        Frames(60);
        Assert.True(Cam<CCM>().CarInterior_1_2.color == new Color32(94, 46, 0, 255));
    }

    [Fact]
    public void CampaignPanelsFollowTheCarsOwned()
    {
        Menu();
        Call("UI", "Campaign");
        Assert.Equal("MainScreen1", Clip("MainScreen"));
        Assert.Equal("Level_Panel1", Clip("Level_Panel"));
        Frames(1);
        Assert.True(Obj("GolfCar_LP").activeSelf && !Obj("BuyPanel").activeSelf);
        // NextLevel moves from the golf car's panel to the Audi's. Because the Audi isn't owned,
        // the buy panel shows with its picture until Save.AudiCar1 becomes 1.
        Call("CCM", "NextLevel");
        Frames(1);
        Assert.True(Obj("AudiCar1_LP").activeSelf && !Obj("GolfCar_LP").activeSelf);
        Assert.True(Obj("BuyPanel").activeSelf);
        Assert.Equal("You have to buy the car first", Text("BuyPanelText"));
        Assert.Equal("AudiCar1_Image", Sprite("Car_Picture"));
        Cam<Save>().AudiCar1 = 1;
        Frames(1);
        Assert.False(Obj("BuyPanel").activeSelf);
        // Two steps back from the Audi pass the golf car and wrap round to the GTR panel.
        Call("CCM", "PreviousLevel", "PreviousLevel");
        Frames(1);
        Assert.True(Obj("GTR_LP").activeSelf);
        Call("UI", "CloseCampaign");
        Assert.Equal("Level_Panel2", Clip("Level_Panel"));
    }

    [Fact]
    public void LevelButtonsShowMedalsAndUnlocksFromStoredPositions()
    {
        // Positions map to medals: 1 gold, 2 silver, 3 bronze, and 5 (unlocked with credits) shows
        // none. Level 5 stays closed because level 4 was only unlocked, not finished.
        Menu(("GolfCar_Level1_Position", 1), ("GolfCar_Level2_Position", 3), ("GolfCar_Level3_Position", 2), ("GolfCar_Level4_Position", 5), ("GTR_Level1_Position", 3));
        UI ui = Cam<UI>();
        Assert.Equal(new[] { 3f, 4, 3, 1, 0 }, new[] { ui.GolfCar1, ui.GolfCar2, ui.GolfCar3, ui.GolfCar4, ui.GolfCar5 });
        Assert.Equal("Gold", Sprite("GolfCar_Level#1.1"));
        Assert.True(Obj("GolfCar_Level#2.0").activeSelf);
        Assert.Equal("NormalLevel", Sprite("GolfCar_Level#2"));
        Assert.Equal("Bronze", Sprite("GolfCar_Level#2.1"));
        Assert.Equal("Silver", Sprite("GolfCar_Level#3.1"));
        Assert.Equal("IceLevel", Sprite("GolfCar_Level#4"));
        Assert.False(Obj("GolfCar_Level#4.1").activeSelf);
        Assert.False(Obj("GolfCar_Level#5.0").activeSelf);
        Assert.Equal(new[] { 1f, 1 }, new[] { ui.GTR1, ui.GTR2 });
        Assert.Equal("Bronze", Sprite("GTR_Level#1.1"));
    }

    [Fact]
    public void LevelStartShowsTheLoadingBarOrTheUnlockPanel()
    {
        Menu();
        // A locked level opens the unlock panel and gives Unlock that level's position key. An
        // open level shows the loading bar, between 0.3 and 1 after two frames, and the level is
        // loaded by frame five.
        Call("UI", "GolfCar_L2");
        Assert.True(Obj("UnlockPanel").activeSelf);
        Assert.Equal("GolfCar_Level2_Position", Cam<Unlock>().LevelName);
        Call("UI", "GolfCar_L1");
        Assert.True(Obj("LoadingScene").activeSelf);
        Frames(2);
        Assert.InRange(Obj("LoadingBar").GetComponent<Image>().fillAmount, 0.3f, 1f);
        Frames(3);
        Assert.Equal("Level_GolfCar_1", Application.loadedLevelName);
    }

    [Fact]
    public void UnlockingTakesTwentyCreditsOrOpensThePurchaseScreen()
    {
        Menu(("Credit", 25));
        Call("UI", "GolfCar_L2");
        // Unlocking costs 20 credits: 25 leave 5, the position becomes 5, and the level button
        // opens at once.
        Call("Unlock", "UnlockLevel");
        Assert.Equal(5, PlayerPrefs.GetFloat("GolfCar_Level2_Position"));
        Assert.Equal(5, Cam<Save>().Credit);
        Assert.Equal(1, Cam<UI>().GolfCar2);
        Assert.True(Obj("GolfCar_Level#2.0").activeSelf);
        Assert.False(Obj("UnlockPanel").activeSelf);
        Frames(1);
        Assert.Equal(5, PlayerPrefs.GetFloat("Credit"));
        Call("UI", "GolfCar_L3");
        // With 5 credits, the unlock stores nothing and opens the purchase screen; the unlock
        // panel closes either way.
        Call("Unlock", "UnlockLevel");
        Assert.Equal(0, PlayerPrefs.GetFloat("GolfCar_Level3_Position"));
        Assert.Equal("InAppPurchase_Show", Clip("In-app_Purchase"));
        Assert.False(Obj("UnlockPanel").activeSelf);
    }

    [Fact]
    public void UnlockingAudiLevelSixOpensIt()
    {
        // Exactly 20 credits is enough, and level 6 then loads from its button.
        Menu(("Credit", 20), ("AudiCar1", 1));
        Call("UI", "Audi1Car_L6");
        Call("Unlock", "UnlockLevel");
        Assert.Equal(1, Cam<UI>().Audi1Car6);
        Call("UI", "Audi1Car_L6");
        Frames(5);
        Assert.Equal("Level_AudiCar1_6", Application.loadedLevelName);
    }

    [Fact]
    public void PurchasesAnswerUnpaidUnlessTheStoreApproves()
    {
        Menu();
        // Without approval, each purchase call changes nothing.
        Call("InAppPurchase", "BuyCredits1", "BuyMoney1", "RemoveAdverts", "RestorePurchases");
        Assert.Equal(0, Cam<Save>().Credit);
        Assert.Equal(0, Cam<Save>().Money);
        Assert.Equal(0, Cam<Save>().Adverts);
        foreach (string buy in new[] { "BuyCredits1", "BuyCredits2", "BuyCredits3", "BuyMoney1", "BuyMoney2", "BuyMoney3", "RemoveAdverts" })
        {
            // Approval is given before each of the seven buys; together they add 775 credits and
            // 42000 money and remove adverts.
            Store.ApproveNextPurchase();
            Call("InAppPurchase", buy);
        }
        Assert.Equal(775, Cam<Save>().Credit);
        Assert.Equal(42000, Cam<Save>().Money);
        Assert.Equal(1, Cam<Save>().Adverts);
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetFloat("Adverts"));
        Assert.Equal(775, PlayerPrefs.GetFloat("Credit"));
    }

    [Fact]
    public void ControlsCycleAndSelectOnPc()
    {
        // A Windows operating system name shows the PC control panel, with keyboard selected at
        // first.
        SystemInfo.operatingSystem = "Windows 11";
        Menu();
        Assert.Equal("Keyboard Control:", Text("PC_Control_Text"));
        Assert.Equal("Selected", Text("PC_Control_Select"));
        // NextControl only changes the text until SelectControl stores 2. After that, browsing
        // leaves Settings.Control at 2.
        Call("Settings", "NextControl");
        Assert.Equal("Gamepad Control:", Text("PC_Control_Text"));
        Assert.Equal("Select", Text("PC_Control_Select"));
        Assert.True(Obj("PC_Control_Gamepad").activeSelf && !Obj("PC_Control_Info").activeSelf);
        Call("Settings", "SelectControl");
        Frames(1);
        Assert.Equal(2, PlayerPrefs.GetFloat("Control"));
        Call("Settings", "NextControl");
        Assert.Equal("Keyboard Control:", Text("PC_Control_Text"));
        Call("Settings", "PreviousControl");
        Assert.Equal(2, Cam<Settings>().Control);
    }

    [Fact]
    public void ControlsCycleOnAPhone()
    {
        // On a phone the PC panel is hidden and the list starts at Button Control. One step back
        // gives Gamepad; two steps forward from there give Button, then Tilt.
        Scenes.Phone = true;
        Menu();
        Assert.False(Obj("PC-Control").activeSelf);
        Assert.Equal("Button Control", Text("Control_Text"));
        Call("Settings", "PreviousControl");
        Assert.Equal("Gamepad Control:", Text("Control_Text"));
        Assert.Equal("Select", Text("Select_Text"));
        Call("Settings", "NextControl", "NextControl");
        Assert.Equal("Tilt Control", Text("Control_Text"));
        Assert.Equal("Control_2", Sprite("Control_Image"));
    }

    [Fact]
    public void GraphicsQualityAndPostProcessingToggle()
    {
        Menu();
        Assert.Equal("Graphics:   Fantastic", Text("GraphicsText"));
        // Graphics steps the quality level and wraps: Fantastic goes to Fastest, then to Fast.
        Call("Settings", "Graphics");
        Assert.Equal("Graphics:   Fastest", Text("GraphicsText"));
        Call("Settings", "Graphics");
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
        // Two SGS calls leave SGS = 1 with post-processing and its toggle on. Back at Fantastic,
        // one more call turns both off and sets antiAliasing to 8.
        Call("Save", "SGS", "SGS");
        Assert.Equal(1, PlayerPrefs.GetFloat("SGS"));
        Assert.True(Cam<PostProcessingBehaviour>().enabled);
        Assert.True(Obj("PPS").GetComponent<Toggle>().isOn);
        Call("UI", "ShowWarning");
        Assert.True(Obj("Warning").activeSelf);
        Call("UI", "HideWarning");
        Assert.False(Obj("Warning").activeSelf);
        QualitySettings.currentLevel = QualityLevel.Fantastic;
        Frames(6);
        Call("Save", "SGS");
        Assert.False(Cam<PostProcessingBehaviour>().enabled);
        Assert.False(Obj("PPS").GetComponent<Toggle>().isOn);
        Assert.Equal(8, QualitySettings.antiAliasing);
    }

    [Fact]
    public void ClearingDataWipesOrKeepsTheName()
    {
        PlayerPrefs.SetString("PlayersName", "Fay");
        Menu(("Money", 900), ("XP", 700));
        // ClearAllData only asks about the name. SaveName then wipes the data but keeps the name,
        // stores RestartAllData = 1 and reloads the menu. DeleteName clears the name as well.
        Call("Settings", "ClearAllData");
        Assert.True(Obj("NameCheck").activeSelf);
        Call("Settings", "SaveName");
        Frames(2);
        Assert.Equal("2.Menu", Application.loadedLevelName);
        Assert.Equal("Fay", PlayerPrefs.GetString("PlayersName"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Money"));
        Assert.Equal(1, PlayerPrefs.GetFloat("RestartAllData"));
        Frames(60);
        Call("Settings", "DeleteName");
        Frames(2);
        Assert.Equal("", PlayerPrefs.GetString("PlayersName"));
        Assert.Equal(0, Cam<Save>().XP);
    }

    [Fact]
    public void SettingsPanelExitAndLinks()
    {
        Menu();
        // The settings panel opens with Set_1 and closes with Set_2. The links only record the
        // opened address, and Exit sets the quitting flag.
        Call("Settings", "ShowSet");
        Assert.Equal("Set_1", Clip("Settings"));
        Call("Settings", "HideSet");
        Assert.Equal("Set_2", Clip("Settings"));
        Call("UI", "Instagram");
        Assert.Equal("https://www.instagram.com/examplestudio/", Application.lastOpenedURL);
        Call("UI", "Plexroll");
        Assert.StartsWith("https://play.google.com/", Application.lastOpenedURL);
        Call("UI", "InAppPurchase_Show");
        Assert.Equal("InAppPurchase_Show", Clip("In-app_Purchase"));
        Call("UI", "InAppPurchase_Hide");
        Assert.Equal("InAppPurchase_Hide", Clip("In-app_Purchase"));
        Call("UI", "Exit");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void ProgressIsSavedAndReadBackWithLevelsFromXp()
    {
        // 1200 XP is level 2, with 2100 needed for the next level, and 17900 XP is level 9.
        Menu(("XP", 1200), ("Money", 300), ("Skin3", 1));
        Assert.Equal(2, Cam<Save>().Level);
        Assert.Equal(2100, Cam<Save>().MXP);
        Cam<Save>().Credit = 40;
        // SaveON makes the next frame store Save's values, so Credit 40 survives the reload along
        // with the money and Skin3.
        Cam<Save>().SaveON = true;
        Frames(1);
        Load("2.Menu");
        Frames(2);
        Assert.Equal(40, Cam<Save>().Credit);
        Assert.Equal(300, Cam<Save>().Money);
        Assert.Equal(1, Cam<Save>().Skin3);
        Assert.Equal("300", Text("MoneyT"));
        Assert.InRange(PlayerPrefs.GetFloat("TimePlayed"), 1.2f, 1.4f);
        Cam<Save>().XP = 17900;
        Frames(1);
        Assert.Equal(9, Cam<Save>().Level);
    }
}
