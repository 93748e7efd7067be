/*
 * Runs the example end to end through Program.Do, the same text commands the console loop reads,
 * and checks scene objects, PlayerPrefs, Time.timeScale and captured output. The constructor
 * resets the statics that survive Engine.Load (the plane's static fields, held keys, time scale
 * and saved levels) and redirects Console to a StringWriter. Parallel runs are turned off for the
 * assembly because all tests share those statics and the console.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example at the title, as the program does, and drives it with its commands.
public class JobTests
{
    public JobTests()
    {
        // Set before Program.Start, so the "level Title" line is captured too.
        Console.SetOut(output);
        Time.timeScale = 1;
        moveairplane.speed = 0;
        moveairplane.gameover = 0;
        moveairplane.positiony = 0;
        Input.keys.Clear();
        for (var i = 1; i <= 4; i++) PlayerPrefs.SetInt("SavedLevel" + i, 0);
        Program.Start();
    }

    [Fact]
    public void StartButtonLoadsItsTexturesAndStartsTheLevelSelectOnlyWhenClicked()
    {
        Do("click 100 100");
        var button = Find("StartButton").GetComponent<StartButton>();
        Assert.Equal("Button_Start_Cllicked", button.image2.name);
        Assert.Same(button.image1, GUI.skin.button.hover.background);
        Do("click 955 215");
        Assert.NotNull(Find("Menu"));
    }

    [Fact]
    public void HoveringTheButtonShowsItsHoverTexture()
    {
        // The ray from (640, 173) meets the Button box, so Engine sends it OnMouseEnter in that
        // frame.
        Do("click 640 173");
        Assert.Equal("Button_Start_Hover", Find("Button").GetComponent<GUITexture>().texture.name);
    }

    [Fact]
    public void VolumeOptionSetsTheGlobalVolume()
    {
        Do("send Options SetGameVolume 0.25");
        Assert.Equal(0.25f, AudioListener.volume);
    }

    [Fact]
    public void HintPopsUpAndHides()
    {
        Do("send Hint PopUp");
        Assert.True(Find("HintPanel").active);
        Do("send Hint PopUpHide");
        Assert.False(Find("HintPanel").active);
    }

    [Fact]
    public void WithoutProgressOnlyLevelOneOpens()
    {
        // The click at 453 aims at x ≈ -2.7, the locked Level2Collider; after these clicks the
        // level select must still be up.
        Do("click 955 215", "click 453 360", "click 640 600");
        Assert.False(Find("Level2Collider").active);
        Assert.NotNull(Find("Menu"));
        // The click at 266 aims at x ≈ -5.4, within Level1Collider's -7 to -5.
        Do("click 266 360");
        Assert.NotNull(Find("Airplane"));
    }

    [Fact]
    public void SavedProgressOpensTheNextLevels()
    {
        PlayerPrefs.SetInt("SavedLevel1", 1);
        PlayerPrefs.SetInt("SavedLevel2", 2);
        PlayerPrefs.SetInt("SavedLevel3", 3);
        Do("click 955 215");
        Assert.True(Find("Level3Collider").active);
        Do("click 827 360");
        Assert.Contains("level level4", output.ToString());
    }

    [Fact]
    public void FreeModeOpensOnceLevelFourIsFinished()
    {
        PlayerPrefs.SetInt("SavedLevel4", 4);
        Do("click 955 215", "click 1014 360");
        Assert.Contains("level FreeMode", output.ToString());
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void FlyingIntoTheFinishSavesTheLevel(int level)
    {
        // Loading directly skips the menus; Load still runs build, so the scene is complete.
        Engine.Load("level" + level);
        Do("wait 1");
        // Sent by hand with the untagged Ground collider, which must not save anything.
        Find("Airplane").SendMessage("OnTriggerEnter", Find("Ground").GetComponent<Collider>());
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel" + level));
        // Key 1 starts the flight, and 600 frames give the plane time to enter the Finish trigger.
        Do("hold 1", "release 1", "wait 10");
        Assert.Equal(level, PlayerPrefs.GetInt("SavedLevel" + level));
    }

    [Fact]
    public void EscapeTogglesPauseOnRelease()
    {
        Engine.Load("level1");
        // Holding alone does nothing, because GetKeyUp reads only Input.up, which release fills.
        Do("hold escape");
        Assert.False(Find("PauseMenu").active);
        Assert.Equal(1, Time.timeScale);
        Do("release escape");
        Assert.True(Find("PauseMenu2").active);
        Assert.Equal(0, Time.timeScale);
        Do("hold escape", "release escape");
        Assert.False(Find("PauseMenu1").active);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TimerCountsScaledSecondsThenWins()
    {
        Engine.Load("level1");
        Do("wait 30", "hold escape", "release escape");
        Assert.Contains("Game Time 30", output.ToString());
        var timer = Find("Timer").GetComponent<ScriptPlayer>();
        var left = timer.gameTime;
        // With timeScale 0, deltaTime is 0 and Engine.time stands still, so no InvokeRepeating
        // timer fires and gameTime holds.
        Do("wait 5");
        Assert.Equal(left, timer.gameTime);
        Do("hold escape", "release escape", "wait 31");
        Assert.Contains("level SceneWin", output.ToString());
    }

    [Fact]
    public void CameraFollowsBehindAndBelowAndStaysWithoutTarget()
    {
        Engine.Load("level1");
        Do("hold 1", "release 1", "wait 5");
        var camera = Find("Camera").transform;
        Assert.Equal(Plane.position.z - 20, camera.position.z, 1);
        Assert.InRange(camera.position.y, Plane.position.y - 10, Plane.position.y - 5);
        // eulerAngles wraps into 0 to 360, so a negative pitch, which looks up in Unity's
        // convention, reads between 270 and 360: -30° reads as 330.
        Assert.InRange(camera.eulerAngles.x, 270, 360);
        Find("Camera").GetComponent<SmoothFollow>().target = null;
        var before = camera.position;
        Do("wait 1");
        Assert.Equal(before, camera.position);
    }

    [Fact]
    public void KeyOneLiftsThePlaneWhichFliesAndPitches()
    {
        Engine.Load("level1");
        Do("hold 1", "release 1");
        Assert.Equal(700, moveairplane.speed);
        var z = Plane.position.z;
        Do("wait 1");
        // One second of 60 frames moves the plane 35 along z; precision 1 compares to one decimal
        // place.
        Assert.Equal(z + 35, Plane.position.z, 1);
        Do("hold up", "wait 1");
        Assert.InRange(Plane.eulerAngles.x, 1, 90);
    }

    [Fact]
    public void SlowPlaneSinksAndDoesNotPitch()
    {
        Engine.Load("level1");
        Do("hold up", "wait 1");
        Assert.Equal(0, Plane.eulerAngles.x);
        Assert.InRange(Plane.position.y, -70, -66);
    }

    [Fact]
    public void BankedPlaneRollsBackAndSpeedDriftsUnlessFiring()
    {
        Engine.Load("level1");
        Do("hold 1", "release 1");
        Plane.eulerAngles = new Vector3(0, 0, 30);
        moveairplane.speed = 650;
        // Fire1 maps to left ctrl, and while it is held the speed stays at 650.
        Do("hold left ctrl", "wait 1");
        Assert.Equal(650, moveairplane.speed);
        Assert.InRange(Plane.eulerAngles.z, 0, 29);
        Do("release left ctrl", "wait 1");
        Assert.InRange(moveairplane.speed, 696, 704);
    }

    [Fact]
    public void WorldWrapsAndHasACeiling()
    {
        Engine.Load("level1");
        Do("hold 1", "release 1");
        Plane.position = new Vector3(-950, 1200, 0);
        // One frame wraps x from -950 to 900 and caps y at 1000; the next frame must not wrap x
        // again.
        Do("wait 0.01");
        Assert.Equal(900, Plane.position.x);
        Assert.Equal(1000, Plane.position.y, 0);
        Do("wait 0.01");
        Assert.Equal(900, Plane.position.x);
        moveairplane.speed = 0;
        Plane.position = new Vector3(0, 500, -950);
        Do("wait 0.01", "wait 0.01");
        Assert.Equal(900, Plane.position.z);
    }

    [Fact]
    public void CrashPushesOnceAndReturnRestarts()
    {
        Engine.Load("level1");
        Do("hold 1", "release 1", "hold up", "wait 8", "release up");
        var body = Find("Airplane").GetComponent<Rigidbody>();
        Assert.Equal(2, moveairplane.gameover);
        Assert.True(body.useGravity);
        var push = body.velocity;
        Do("wait 1");
        // The Rigidbody stub never changes velocity by itself, so an equal velocity a second later
        // means the crash push was applied only once.
        Assert.Equal(push, body.velocity);
        // Return resets the flight: angles, gravity, gameover and height go back to their start
        // values, with z within 2.
        Do("hold return", "release return");
        Assert.Equal(0, moveairplane.gameover);
        Assert.False(body.useGravity);
        Assert.Equal(new Vector3(), Plane.eulerAngles);
        Assert.Equal(1.67f, Plane.position.y);
        Assert.InRange(Plane.position.z, 0, 2);
    }

    [Fact]
    public void F2StopsThePlaneAndGoesBackToTheTitle()
    {
        Engine.Load("level1");
        Do("hold 1", "release 1");
        var body = Find("Airplane").GetComponent<Rigidbody>();
        body.useGravity = true;
        moveairplane.gameover = 2;
        // Holding f2 is enough, with no release; that frame returns to the title and resets the
        // statics.
        Do("hold f2");
        Assert.Equal(0, moveairplane.speed);
        Assert.Equal(0, moveairplane.gameover);
        Assert.False(body.useGravity);
        Assert.NotNull(Find("StartButton"));
    }

    static void Do(params string[] lines)
    {
        foreach (var line in lines) Program.Do(line);
    }

    static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Looked up on each use, so it follows the plane of the current scene after any Load.
    /// </summary>
    static Transform Plane => Find("Airplane").transform;

    StringWriter output = new StringWriter();
}
