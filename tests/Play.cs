using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the host does, from a fresh start: own PlayerPrefs file, stats server and
/// store state. Each command is one of the host's; a script that throws fails the test.
/// </summary>
public class Play : IDisposable
{
    static Play() { Scenes.Register(); }

    public Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        PlayerPrefs.Reload();
        StatsServer.Reset();
        Time.timeScale = 1;
        QualitySettings.currentLevel = QualityLevel.Fantastic;
        QualitySettings.antiAliasing = 0;
        Input.joysticks = new string[0];
        Application.quitting = false;
        Scenes.Phone = false;
        SystemInfo.operatingSystem = "Linux";
        Screen.width = 1920;
        Screen.height = 1080;
        Player.errors.Clear();
        typeof(InAppPurchase).GetField("m_StoreController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    public void Load(string scene) { Player.Load(Player.IndexOf(scene)); }

    /// <summary>Opens the menu with these saved values and lets the fade and the tuning replay end.</summary>
    public void Menu(params (string key, float value)[] saved)
    {
        foreach (var s in saved) PlayerPrefs.SetFloat(s.key, s.value);
        Load("2.Menu");
        Frames(60);
    }

    public void Call(string component, params string[] methods)
    {
        foreach (string m in methods) Do("call Main Camera " + component + " " + m);
    }

    public string Sprite(string name) { return Obj(name).GetComponent<Image>().overrideSprite.name; }

    public void Do(params string[] commands) { foreach (string c in commands) Host.Execute(c); }

    public void Frames(int n) { Do("frames " + n); }

    public GameObject Obj(string name) { return Player.SceneObjects().First(o => o.name == name); }

    public T Cam<T>() { return GameObject.Find("Main Camera").GetComponent<T>(); }

    public string Text(string name) { return Obj(name).GetComponent<Text>().text; }

    public string Clip(string name) { return Obj(name).GetComponent<Animation>().clip; }

    public void Dispose()
    {
        File.Delete(PlayerPrefs.path);
        Assert.Empty(Player.errors);
    }
}
