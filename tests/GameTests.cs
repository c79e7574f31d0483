/*
 * Drives the game through text commands sent to Example.Command ("click", "slide", "enter",
 * "exit", "hit", "wait") and checks the results in the scene name, active objects, UI text,
 * PlayerPrefs and static fields. Each test begins from a fresh Example.StartUp in the constructor,
 * so every scenario starts on the Main scene. The helpers below look objects up with
 * GameObject.Find, so an inactive object counts as absent. Routes such as ToLevel chain the menu
 * clicks that lead from Main to Game Play.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every Fact, so this start-up and reset run before each test.
    /// </summary>
    public GameTests()
    {
        Example.StartUp();
        // Statics of the scripts outlive a start, as they would a scene load.
        ParkPoint.entered = ParkPoint1.entered = ParkPoint2.entered = ParkPoint3.entered = false;
        Store.reward1 = 0;
    }

    /// <summary>
    /// Commands run in the order given, each finishing before the next; an empty list does nothing.
    /// </summary>
    static void Play(params string[] commands)
    {
        foreach (string command in commands)
            Example.Command(command);
    }

    /// <summary>
    /// Main to Store, Store to Mode selection, then mode, level and control selection, which ends
    /// in the Game Play scene; the caller must be on Main.
    /// </summary>
    static void ToLevel(string mode, string level, string control = "Steering")
    {
        Play("click PlayButton", "click Select", "click " + mode, "click " + level, "click " + control);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so a hidden panel reads as false here.
    /// </summary>
    static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// The object's name doubles as the assertion message, so a failure names the object.
    /// </summary>
    static void Shown(string shown, string hidden)
    {
        Assert.True(Active(shown), shown);
        Assert.False(Active(hidden), hidden);
    }

    /// <summary>
    /// A missing object or one without a Text component makes this throw rather than return empty.
    /// </summary>
    static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    static Vector3 Position(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    static string Scene()
    {
        return Application.loadedLevelName;
    }

    [Fact]
    public void MainMenu_SettingsSoundExitAndPlay()
    {
        // Every test starts on Main because the constructor starts the game afresh.
        Assert.Equal("Main", Scene());
        Play("click Setting");
        Shown("setting_panel", "mainPanel");
        Play("click Back");
        Shown("mainPanel", "setting_panel");

        // Clicking sound_On turns sound off and stores 0; the default of 1 means an unset key
        // reads as sound on.
        Play("click sound_On");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
        Assert.False(MainMenu.Instance.Sound_Player.isPlaying);
        Shown("sound_off", "sound_on");
        Play("click Sound_Off");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound", 1));
        Assert.True(MainMenu.Instance.Sound_Player.isPlaying);
        Shown("sound_on", "sound_off");

        Play("click Exit");
        Shown("exitPanel", "mainPanel");
        Play("click No");
        Shown("mainPanel", "exitPanel");

        Play("click PlayButton");
        Assert.Equal("Store", Scene());
    }

    [Fact]
    public void Shop_PurchaseLowBalanceSelectRewardAndBack()
    {
        // With 1500 coins, the second car's price of 1000 leaves 500 and marks T2 as owned.
        PlayerPrefs.SetInt("Totalcoin", 1500);
        Play("click PlayButton", "click Right");
        Assert.Equal("1000", Text("prize"));
        Play("click Purchase");
        Assert.Equal(500, PlayerPrefs.GetInt("Totalcoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("T2"));
        Assert.True(Active("p_thnk"));
        Play("wait 2");
        Assert.False(Active("p_thnk"));

        // The third car cannot be bought from 500: the balance stays put, T3 stays 0 and the
        // low-balance notice hides after 2 seconds.
        Play("click Right", "click Purchase");
        Assert.True(Active("lowbal"));
        Assert.Equal(500, PlayerPrefs.GetInt("Totalcoin"));
        Assert.Equal(0, PlayerPrefs.GetInt("T3"));
        Play("wait 2");
        Assert.False(Active("lowbal"));

        Play("click watchvideo");
        Assert.Equal("1000", Text("cointxt"));

        // Setting T4 marks car 4 as owned without a purchase, so Select accepts it and stores 4 in
        // Car.
        PlayerPrefs.SetInt("T4", 1);
        Play("click Right", "click Select");
        Assert.Equal(4, PlayerPrefs.GetInt("Car"));
        Play("click Mode1", "click Level01", "click Button");
        Shown("car4", "car3");

        Play("click Stores", "click Back");
        Assert.Equal("Main", Scene());

        PlayerPrefs.SetInt("T6", 1);
        // The Store reopens on the first car, so five Right clicks reach car 6.
        Play("click PlayButton", "click Right", "click Right", "click Right", "click Right", "click Right", "click Select");
        Assert.Equal(6, Store.count);
    }

    [Fact]
    public void ColorPicker_ColoursSwatchAndTheCarItWears()
    {
        // Only red and blue sliders move, so green keeps 1 in the swatch.
        Play("click PlayButton", "slide Red 0.2", "slide Blue 0.5");
        Color swatch = GameObject.Find("Color_Selector_Car1").GetComponent<Image>().color;
        Assert.Equal(0.2f, swatch.r);
        Assert.Equal(1f, swatch.g);
        Assert.Equal(0.5f, swatch.b);

        Play("click Select", "click Mode1", "click Level01", "click Button");
        // The chosen colour must carry from the Store into the car body in Game Play.
        Color worn = GameObject.Find("Body").GetComponent<Renderer>().sharedMaterial.color;
        Assert.Equal(0.2f, worn.r);
        Assert.Equal(0.5f, worn.b);
    }

    [Fact]
    public void ModeSelection_OpensEachLevelSelectionAndGoesBack()
    {
        Play("click PlayButton", "click Select");
        Assert.Equal("Mode selection", Scene());
        // Mode n opens scenes[n - 1].
        string[] scenes = { "Level Selection", "Level Selection 1", "Level Selection 2" };
        for (int mode = 1; mode <= 3; mode++)
        {
            Play("click Mode" + mode);
            Assert.Equal(scenes[mode - 1], Scene());
            // Back returns to Store and Select reopens Mode selection, so each pass starts from
            // the same scene.
            Play("click Back", "click Select");
        }
        Play("click back");
        Assert.Equal("Store", Scene());
    }

    [Fact]
    public void LevelSelection_SavedLevelsUnlockTheNextAndAButtonPicksALevel()
    {
        // A saved level unlocks the next one: lvl1 hides lvl_lock2 and lvl20 hides lvl_lock21,
        // while every other lock from 2 to 30 stays shown.
        PlayerPrefs.SetInt("lvl1", 1);
        PlayerPrefs.SetInt("lvl20", 1);
        Play("click PlayButton", "click Select", "click Mode3");
        for (int n = 2; n <= 30; n++)
            Assert.Equal(n != 2 && n != 21, Active("lvl_lock" + n));

        Play("click Level25");
        Assert.Equal(25, levelselection.counter);
        Assert.Equal("Control Selection", Scene());
    }

    [Fact]
    public void ControlSelection_SavesTheChoiceAndGamePlaySetsSteering()
    {
        Play("click PlayButton", "click Select", "click Mode1", "click Level01");
        // Each pair holds a button name and the string the game saves for it, spelled as stored.
        string[,] choices = { { "Button", "Buton" }, { "Steering", "Stering" }, { "Tilt", "tilt" } };
        for (int i = 0; i < 3; i++)
        {
            // Both flags are set true before each click so the asserts prove the click set them,
            // not leftovers from the previous pass.
            RCC_Settings.instance.useAccelerometerForSteering = true;
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            Play("click " + choices[i, 0]);
            Assert.Equal(choices[i, 1], PlayerPrefs.GetString("Control"));
            Assert.Equal("Game Play", Scene());
            Assert.Equal(i == 2, RCC_Settings.instance.useAccelerometerForSteering);
            Assert.Equal(i == 1, RCC_Settings.instance.useSteeringWheelForSteering);
            // Level goes back to level selection and Level01 reopens control selection for the
            // next pass.
            Play("click Level", "click Level01");
        }
    }

    [Fact]
    public void GamePlayStart_ChosenCarAndLevelAtTheStartPoseWithTheCountdown()
    {
        ToLevel("Mode1", "Level02");
        Assert.True(Active("car1"));
        Shown("lvl2", "lvl1");
        Assert.False(Active("car2"));
        // Level02 places car1 at this start pose with yaw 270.
        Assert.Equal(new Vector3(301.59f, 54.134f, -45.01f), Position("car1"));
        Assert.Equal(270f, GameObject.Find("car1").transform.rotation.eulerAngles.y, 3);
        // The countdown starts at 01:30 and reads 01:29 one second later.
        Assert.Equal("01:30", Text("TimeDisplay"));
        Play("wait 1");
        Assert.Equal("01:29", Text("TimeDisplay"));
    }

    [Fact]
    public void Winning_AllFourParkPointsCompleteTheLevelOnce()
    {
        ToLevel("Mode1", "Level01");
        // Three of four park points are not enough: after 3 seconds there is no panel and lvl1
        // stays 0.
        Play("enter ParkPoint", "enter ParkPoint1", "enter ParkPoint2", "wait 3");
        Assert.False(Active("Comp_panel"));
        Assert.Equal(0, PlayerPrefs.GetInt("lvl1"));

        Play("enter ParkPoint3", "wait 3");
        Assert.True(Active("Comp_panel"));
        Assert.Equal(1, PlayerPrefs.GetInt("lvl1"));
        // The level pays 200 coins once; the wait below checks the balance does not grow again.
        Assert.Equal(200, PlayerPrefs.GetInt("Totalcoin"));
        Assert.Equal("200", Text("cointxt"));
        Play("wait 2");
        Assert.Equal(200, PlayerPrefs.GetInt("Totalcoin"));

        // The completion panel pauses audio and Next resumes it.
        Assert.True(AudioListener.pause);
        Play("click Next");
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void Crash_WarningThenWatchVideoResumesAtTheLastCheckpoint()
    {
        PlayerPrefs.SetInt("T7", 1);
        // T7 makes car 7 selectable, and six Right clicks from the first car reach it.
        Play("click PlayButton", "click Right", "click Right", "click Right", "click Right", "click Right", "click Right");
        Play("click Select", "click Mode1", "click Level01", "click Steering");
        Assert.True(Active("car7"));
        // The first hit shows Warning; the second hit with 2 seconds of waiting hides it without
        // the resume panel.
        Play("enter Check1", "hit Obstacle");
        Assert.True(Active("Warning"));
        Play("hit Obstacle", "wait 2");
        Assert.False(Active("Warning"));
        Assert.False(Active("WatchVideoToResume"));

        // The third hit turns the body black and, a second later, shows the resume panel with time
        // nearly stopped.
        Play("hit Obstacle");
        Assert.Equal(Color.black.r, GameObject.Find("Body").GetComponent<Renderer>().sharedMaterial.color.r);
        Play("wait 1");
        Assert.True(Active("WatchVideoToResume"));
        Assert.True(Time.timeScale < 0.001f);

        // The button name is used as it stands in the scene.
        Play("click VideoUnavwailable");
        Shown("video_Unavailable", "video_available");

        // Resuming puts car7 on Check1, the last checkpoint entered, and sets the clock to 01:00.
        Play("click Watchvideo");
        Assert.False(Active("WatchVideoToResume"));
        Assert.Equal(Position("Check1"), Position("car7"));
        Assert.Equal("01:00", Text("TimeDisplay"));
        // After 59 seconds the car has its own material, time runs at 1 and the rigidbody is no
        // longer kinematic.
        Play("wait 59");
        Assert.False(Active("WatchVideoToResume"));
        Assert.Same(Parking.Instance.Car7Material, GameObject.Find("Body").GetComponent<Renderer>().sharedMaterial);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameObject.Find("car7").GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void Crash_WithNoCheckpointTouchedReplaysTheLevel()
    {
        ToLevel("Mode1", "Level01");
        Parking first = Parking.Instance;
        // With no checkpoint entered, resuming reloads Game Play, so Parking.Instance is a new
        // object and car1 is back at its start pose.
        Play("hit Obstacle", "hit Obstacle", "hit Obstacle", "wait 1", "click Watchvideo");
        Assert.NotSame(first, Parking.Instance);
        Assert.Equal("Game Play", Scene());
        Assert.Equal(new Vector3(301.59f, 54.134f, -45.01f), Position("car1"));
    }

    [Fact]
    public void Timeout_LeadsToTheWatchVideoPanelAndResumeRestartsTheClock()
    {
        ToLevel("Mode1", "Level01");
        // The resume panel stays hidden through 59 seconds and appears by 62, when the clock shows
        // 00:00.
        Play("enter Check1", "wait 59");
        Assert.False(Active("WatchVideoToResume"));
        Play("wait 3");
        Assert.Equal("00:00", Text("TimeDisplay"));
        Assert.True(Active("WatchVideoToResume"));

        // After resuming, 2 seconds bring the clock to 00:58, so it restarted at 01:00, and 60
        // more seconds bring the panel back.
        Play("click Watchvideo", "wait 2");
        Assert.False(Active("WatchVideoToResume"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("00:58", Text("TimeDisplay"));
        Play("wait 60");
        Assert.True(Active("WatchVideoToResume"));
    }

    [Fact]
    public void InGameMenu_PauseControlsCameraAndNavigation()
    {
        ToLevel("Mode1", "Level01");
        // Pausing freezes the clock, so its text is the same 2 seconds later.
        Play("click pause");
        Assert.True(Active("pause_panel"));
        string frozen = Text("TimeDisplay");
        Play("wait 2");
        Assert.Equal(frozen, Text("TimeDisplay"));

        // Picking a control in the control panel saves it, sets the steering flags and returns to
        // the pause panel.
        Play("click Control", "click Tilt_Control");
        Assert.Equal("tilt", PlayerPrefs.GetString("Control"));
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.True(Active("pause_panel"));
        Play("click Control");
        Shown("Control_Panel", "pause_panel");
        Play("click Steer_Control");
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Play("click Control", "click Butten_Control");
        Assert.Equal("Buton", PlayerPrefs.GetString("Control"));
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);

        // Resume sets time back to 1, so the clock text changes after 2 seconds.
        Play("click Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("pause_panel"));
        Play("wait 2");
        Assert.NotEqual(frozen, Text("TimeDisplay"));

        // Each Camera click moves on to the next camera in this list, and only that one is active.
        string[] cycle = { "cam_1", "cam_2", "rcc_cam" };
        foreach (string camera in cycle)
        {
            Play("click Camera");
            foreach (string other in cycle)
                Assert.Equal(other == camera, Active(other));
        }

        // Next from level 1 raises levelselection.counter to 2 and shows lvl2 in the same scene.
        Play("click Next");
        Assert.Equal(2, levelselection.counter);
        Assert.True(Active("lvl2"));
        Play("click Level");
        Assert.Equal("Level Selection", Scene());
        // Next from Level10 leads to Mode selection, not to another level.
        Play("click Level10", "click Button", "click Next");
        Assert.Equal("Mode selection", Scene());

        Play("click Mode2", "click Level12", "click Button", "click Level");
        Assert.Equal("Level Selection 1", Scene());
        Play("click Level12", "click Button", "click Home");
        Assert.Equal("Main", Scene());
    }

    [Fact]
    public void Checkpoints_TouchingOneMovesTheTargetAndTheArrowFollows()
    {
        ToLevel("Mode1", "Level01");
        // The target starts at Check1, and after 3 seconds the arrow's yaw is 90 to within 0
        // decimal places.
        Assert.Equal("Check1", Target.checkpoint.name);
        Play("wait 3");
        Assert.Equal(90f, GameObject.Find("arrow").transform.rotation.eulerAngles.y, 0);

        Play("enter Check1");
        // Entering Check1 moves the target to Check2 with its collider enabled.
        Assert.Equal("Check2", Target.checkpoint.name);
        Assert.True(Target.checkpoint.GetComponent<Collider>().enabled);
        Play("wait 3");
        float yaw = GameObject.Find("arrow").transform.rotation.eulerAngles.y;
        // A yaw near 0 can read just below 360, so both sides of the wrap are accepted.
        Assert.True(yaw < 1 || yaw > 359, "arrow yaw " + yaw);
    }

    [Fact]
    public void GateOpensAndClosesAndWheelsTurnEachFrame()
    {
        ToLevel("Mode1", "Level01");
        Animator gate = GameObject.Find("Gate").GetComponent<Animator>();
        // Entering the gate trigger sets dooropen; leaving it clears dooropen and sets doorclose.
        Play("enter Gate");
        Assert.True(gate.GetBool("dooropen"));
        Play("exit Gate");
        Assert.False(gate.GetBool("dooropen"));
        Assert.True(gate.GetBool("doorclose"));

        // Euler angles read back in the range 0 to 360, so the expected values below wrap with %
        // 360.
        float wheel = GameObject.Find("Wheel").transform.rotation.eulerAngles.z;
        float wheel1 = GameObject.Find("Wheel1").transform.rotation.eulerAngles.y;
        Play("wait 0.1");
        // Five degrees a frame: six frames of waiting and five after the command.
        Assert.Equal((wheel + 55) % 360, GameObject.Find("Wheel").transform.rotation.eulerAngles.z, 2);
        Assert.Equal((wheel1 + 55) % 360, GameObject.Find("Wheel1").transform.rotation.eulerAngles.y, 2);
    }
}
