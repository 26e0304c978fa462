/*
 * Drives the menu and a racing level through Play's host commands and checks what reaches
 * StatsServer: name registration, the online flag across pause and quit, time played, and a
 * finished run on the leaderboard. Every test starts from Play's fresh prefs and server, so names
 * and answers set here last only for that test.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class OnlineTests : Play
{
    /// <summary>
    /// Waits 60 frames for the menu's opening to end before typing, then 20 more so SetName's
    /// request has answered before any assert.
    /// </summary>
    void EnterName(string name)
    {
        Load("2.Menu");
        Frames(60);
        Do("type InputField " + name, "call Main Camera Save SetName");
        Frames(20);
    }

    [Fact]
    public void NewNameIsKeptAndTheMainScreenShows()
    {
        EnterName("Alice");
        Assert.Equal("Alice", PlayerPrefs.GetString("PlayersName"));
        Assert.Equal("1", StatsServer.OnlineFlag("Alice"));
        Assert.True(Obj("MainScreen").activeSelf);
        Assert.Equal("", Text("ErrorText"));
    }

    [Fact]
    public void TakenNameIsRefused()
    {
        // Posting Bob once beforehand registers the name, so the menu's own check then finds it
        // taken.
        StatsServer.Answer("https://game-stats.example/CS_17/live/check_username.php", new Dictionary<string, string> { { "player_name", "Bob" } });
        EnterName("Bob");
        Assert.Equal("Sorry but that user is already exists :(", Text("ErrorText"));
        Assert.Equal("", PlayerPrefs.GetString("PlayersName"));
        Assert.False(Obj("MainScreen").activeSelf);
        // A later settings call must still leave the refused name unsaved.
        Call("Settings", "SelectControl");
        Frames(1);
        Assert.Equal("", PlayerPrefs.GetString("PlayersName"));
    }

    [Fact]
    public void NoServerShowsTheNoConnectionText()
    {
        StatsServer.Online = false;
        EnterName("Carol");
        Assert.Equal("Sorry but you havent got internet connection :(", Text("ErrorText"));
        Assert.Equal("", PlayerPrefs.GetString("PlayersName"));
    }

    [Fact]
    public void EmptyFieldPostsNothing()
    {
        Load("2.Menu");
        Frames(60);
        Do("call Main Camera Save SetName");
        Frames(20);
        Assert.Equal("", Text("ErrorText"));
        Assert.False(Obj("MainScreen").activeSelf);
        // The first post of an empty name still gets the new-user answer, which shows the menu
        // sent nothing for the empty field.
        Assert.Equal("User Added!", StatsServer.Answer("https://game-stats.example/CS_17/live/check_username.php", new Dictionary<string, string> { { "player_name", "" } }));
    }

    [Fact]
    public void PresenceAndTimePlayedReachTheServer()
    {
        // With a name already saved, the menu reports presence within its first frame, without
        // EnterName.
        PlayerPrefs.SetString("PlayersName", "Dan");
        Load("2.Menu");
        Frames(1);
        Assert.Equal("1", StatsServer.OnlineFlag("Dan"));
        Do("pause on");
        Assert.Equal("0", StatsServer.OnlineFlag("Dan"));
        Do("pause off");
        Assert.Equal("1", StatsServer.OnlineFlag("Dan"));
        // After 1010 frames the server holds about 20 seconds while Save's counter is back near
        // zero, so the time was sent and the counter reset.
        Frames(1010);
        Assert.InRange(StatsServer.TimeSpent("Dan"), 19.5f, 20.5f);
        Assert.InRange(Cam<Save>().TimePlayed, 0, 0.5f);
        Do("quit");
        // The quit command alone is not enough; Host.Quit finishes shutdown before the flag drops
        // to 0.
        Host.Quit();
        Assert.Equal("0", StatsServer.OnlineFlag("Dan"));
    }

    [Fact]
    public void FinishedRunIsOnTheBoardThatOpens()
    {
        PlayerPrefs.SetString("PlayersName", "Eve");
        Load("Level_GTR2");
        Frames(2);
        Do("click Start");
        // The 100 frames between Start and the finish trigger appear on the board as 2.00s.
        Frames(100);
        Do("trigger GTRCar Finish");
        Frames(200);
        Do("click LB");
        Frames(2);
        Assert.True(Obj("LeaderBoard").activeSelf);
        Assert.Equal("1. Eve  2.00s", Text("BoardText"));
        Do("click Back");
        Assert.False(Obj("LeaderBoard").activeSelf);
    }
}
