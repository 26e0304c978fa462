/*
 * Checks how scenes start from Play's fresh state: the intro's logo sequence into the menu, the
 * teaser's lights, cameras, doors and fading sound, all levels on desktop and phone, and the
 * menu's opening screen by saved name and screen shape. Every check depends on the frame count run
 * since Load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void IntroFadesInPlaysTheLogoAndLoadsTheMenu()
    {
        Load("1.Intro");
        // Checks fall at 110, 230 and 350 frames after load: logo clip, logo texture, then the
        // menu.
        Frames(110);
        Assert.Equal("AFG", Clip("Intro"));
        Frames(120);
        Assert.Equal("MainAFS", Obj("Intro").GetComponent<RawImage>().texture.name);
        Frames(120);
        Assert.Equal("2.Menu", Application.loadedLevelName);
    }

    [Fact]
    public void TeaserLightsCamerasDoorsThenSilence()
    {
        Load("Teaser");
        Frames(60);
        Assert.True(Obj("L1").GetComponent<Light>().enabled);
        Assert.False(Obj("L2").GetComponent<Light>().enabled);
        // By frame 330 camera C1 has taken over from the main camera; by 3230 C3 has replaced C2,
        // both doors animate, L4 is off and the sound is silent to five decimals.
        Frames(270);
        Assert.True(Obj("C1").activeSelf);
        Assert.False(Cam<Camera>().enabled);
        Frames(2900);
        Assert.True(Obj("C3").activeSelf && !Obj("C2").activeSelf);
        Assert.True(Obj("Door").GetComponent<Animator>().enabled && Obj("Door2").GetComponent<Animator>().enabled);
        Assert.False(Obj("L4").GetComponent<Light>().enabled);
        Assert.Equal(0, Cam<AudioSource>().volume, 5);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EveryLevelStartsAndRuns(bool phone)
    {
        // Phone holds for all 18 loads of this run, three cars times six levels.
        Scenes.Phone = phone;
        for (int car = 1; car <= 3; car++)
            for (int n = 1; n <= 6; n++)
            {
                Load(Scenes.LevelScene(car, n));
                Frames(2);
                Do("click Start");
                Frames(5);
                Assert.Equal("#" + n, Text("Main"));
                Assert.True(GameObject.FindGameObjectWithTag("Car").GetComponent<Drivetrain>().enabled);
            }
        // The free level has no Start button, so only the car's presence is checked.
        Load("Free Level");
        Frames(5);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Car"));
    }

    [Fact]
    public void MenuOpensOnTheIntroScreenWithoutAName()
    {
        Load("2.Menu");
        Frames(60);
        Assert.False(Obj("Fade").activeSelf);
        Assert.Equal("IntroScreen", Clip("IntroScreen"));
        Assert.False(Obj("MainScreen").activeSelf);
    }

    [Fact]
    public void MenuOpensOnTheMainScreenWithASavedName()
    {
        PlayerPrefs.SetString("PlayersName", "Alice");
        Load("2.Menu");
        Frames(60);
        Assert.True(Obj("MainScreen").activeSelf);
        Assert.Equal("MainScreen2", Clip("MainScreen"));
    }

    [Theory]
    [InlineData(1920, 1200, -420, "IntroScreen")]
    [InlineData(2048, 1536, -510, "IntroScreen_2")]
    public void MenuOpensOnA16By10AndATabletScreen(int width, int height, float y, string intro)
    {
        Screen.width = width;
        Screen.height = height;
        Load("2.Menu");
        Frames(60);
        Assert.Equal(y, Obj("StatsPanel").GetComponent<RectTransform>().anchoredPosition.y);
        Assert.Equal(y, Obj("TuningB").GetComponent<RectTransform>().anchoredPosition.y);
        Assert.Equal(intro, Clip("IntroScreen"));
    }
}
