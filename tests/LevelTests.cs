/*
 * Drives the level scenes through Play's scripted input and frame stepping, checking the train's
 * speed and position, GameManager's fields and the saved values each event leaves. Most tests
 * enter with ToLevel and move with DriveUntil, DriveAndStopAt or StopAtStation, and some set
 * GameManager or GeneralFunctions fields directly to force a case. They cover starting and
 * accelerating, speed limits, station stops and resumes, turns, the signal and the AI train, horn
 * and wiper bonuses, braking, pause and cameras, tutorials, completion rewards and crashes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Station k sits k legs along z; D3 expects a stop to be saved at Leg - StopShort.
    /// </summary>
    const float Leg = LevelScene.Leg;

    static void StopAtStation(int k, float speed = 80)
    {
        // Aims the stop at k legs less 200 units, driving at the given speed.
        DriveAndStopAt(k * Leg - 200, speed);
    }

    [Fact]
    public void D1_StartWaitsForPassengersThenTheSliderDrivesTheTrain()
    {
        Fresh();
        ToLevel(0);
        // Passengers board for about five seconds: still waiting after 1 s, free to drive after
        // 5.5 s.
        Do("wait 1");
        Assert.Equal("Waiting for passengers", Label("ObservationLbl"));
        Do("wait 4.5");
        Assert.Equal("You can drive now", Label("ObservationLbl"));
        Do("slide speedSlider 30", "wait 2");
        // Train 1's control is 6: one step of speed every 1/6 s.
        Assert.InRange(GameManager.speed, 11, 13);
        // At 6 steps a second, 0 to 30 takes 5 s, so by 6 s the speed has settled at 30.
        Do("wait 4");
        Assert.Equal(30, GameManager.speed);
        // The train moves at speed x 0.5 units a second.
        float z = Train.position.z;
        // 30 x 0.5 = 15 units a second, so 2 s cover 30.
        Do("wait 2");
        Assert.Equal(30f, Train.position.z - z, 0);
        Assert.Equal("30", Label("SpeedLbl"));
        Assert.Equal("30%", Label("Exc_Percent_TXT"));
        Assert.NotEqual("0 km", Label("Distance_TXT"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void D2_DrivingAboveTheLimitCostsAccuracyEveryTwoSecondsButNeverBelowZero()
    {
        Fresh();
        ToLevel(0);
        DriveUntil(() => Train.position.z > 170, 100);
        Assert.Equal("20-120", Label("SpeedLimitTxt"));
        // The limit is forced down to 50 so that the train, driven at 100, is over it.
        GameManager.speedLimit = 50;
        DriveUntil(() => GameManager.msgDisplay == "Over Speeding");
        int before = GameManager.accuracy;
        Do("wait 4.1");
        // One point is lost for each 2 s over the limit: 4.1 s take two.
        Assert.Equal(before - 2, GameManager.accuracy);
        Assert.Equal(new Color(1.0f, 0.1411f, 0.0f), Obj("SpeedLbl").GetComponent<Text>().color);
        // From 0, a further 4.1 s over the limit must leave accuracy at 0.
        GameManager.accuracy = 0;
        Do("wait 4.1");
        Assert.Equal(0, GameManager.accuracy);
        Assert.Equal("0%", Label("Live_Accuracy_TXT"));
    }

    [Fact]
    public void D3_StoppingAtAStationSavesTheStopAndTheLevelResumesThere()
    {
        Fresh();
        ToLevel(1);
        StopAtStation(1);
        Do("wait 1");
        Assert.Equal("Waiting for passengers", GameManager.msgDisplay);
        // The stop saves the station (1), the level (1), the first left turn passed before it and
        // the timer so far.
        Assert.Equal(1, Int("SAVE_LAST_STOP"));
        Assert.Equal(1, Int("SAVE_LAST_LVL_EXIT"));
        Assert.Equal(1, Int("FIRST_LT"));
        int timer = Int("LAST_SAVE_TIMER");
        Assert.True(timer > 20);
        Do("wait 5");
        Assert.Equal("You can drive now", GameManager.msgDisplay);

        // Entering the level again resumes at the saved stop, with the turns and the timer.
        Relaunch();
        ToLevel(1);
        Do("wait 2");
        Assert.Equal(Leg - LevelScene.StopShort, Train.position.z, 1);
        Assert.True(GameManager.isFirstLeftTurn && GameManager.isFirstRightTurn);
        Assert.Equal(timer, GameObject.Find("GamePlayManager").GetComponent<GamePlayManager>().secTimer);
        // The km label counts on from the stop: 150 km over two legs.
        Assert.Equal("75 km", Label("Distance_TXT"));
        DriveUntil(() => Train.position.z > Leg + 300, 60);
        Assert.Equal(0f, Train.position.x, 1);
        // 94 km is the first leg's 75 plus the part of the second driven so far.
        Assert.Equal("94 km", Label("Distance_TXT"));
        Assert.False(GameManager.isGameOver);
    }

    [Fact]
    public void D3_LeavingAStationWithoutStoppingFails()
    {
        Fresh();
        ToLevel(1);
        DriveAndStopAt(0);
        DriveUntil(() => GameManager.isGameOver, 100);
        Assert.Equal("Station Missed", GameManager.failReason);
        // The fail comes only once the train is over 150 units past the station, and no stop is
        // saved.
        Assert.True(Train.position.z > Leg + 150);
        Do("wait 0.1");
        Assert.Equal("Station Missed", Label("Fail_Reason_TXT"));
        Assert.Equal(0, Int("SAVE_LAST_STOP"));
    }

    [Fact]
    public void D4_TurnsAreTakenInTheirWindowsAndAMissedJunctionEndsTheGame()
    {
        Fresh();
        ToLevel(0);
        DriveAndStopAt(0);
        // The left window opens at the "FirstLeft" trigger; the gear takes the turn as it opens.
        Do("tap RBtn", "tap BT_Left_Turn");
        // The right tap comes before its window and must not take the turn.
        Assert.False(GameManager.isFirstRightTurn);
        Assert.Equal(1, Int("TURN_GEAR"));
        Do("slide speedSlider 60");
        // The loop is capped at 60 * 50 frames, so a train that never reaches the mark still ends
        // the test.
        for (int i = 0; i < 60 * 50 && Train.position.z < 320; i++) Engine.Frame();
        Assert.True(GameManager.isFirstLeftTurn);
        Assert.Equal(0f, Train.position.x, 1);
        // The right turn is taken by AUTO_Turn at the end of its window, and saved for a resume.
        for (int i = 0; i < 60 * 50 && Train.position.z < 650; i++) Engine.Frame();
        Assert.True(GameManager.isFirstRightTurn);
        Assert.Equal(1, Int("FIRST_RT"));
        Assert.Equal(0f, Train.position.x, 1);

        Fresh();
        ToLevel(0);
        DriveAndStopAt(0);
        Do("slide speedSlider 60");
        // With no turn input the junction is missed: the train ends above x 40 and the turn
        // buttons are disabled.
        for (int i = 0; i < 60 * 50 && !GameManager.isGameOver; i++) Engine.Frame();
        Assert.True(Train.position.x > 40);
        Assert.True(Obj("GameOver_Panel") != null);
        Assert.False(Interactable("LBtn"));
    }

    [Fact]
    public void D4_RightAndLeftButtonsKeepTheOrderOfTurns()
    {
        Fresh();
        ToLevel(0);
        Do("wait 1");
        GeneralFunctions gf = GeneralFunctions.instance;
        // Only the second left window is open, so a tap must not take it before the first.
        gf.isSecondLeft = true;
        Do("tap LBtn");
        Assert.False(GameManager.isSecondLeftTurn);
        gf.isFirstLeft = true;
        // With both open, two taps take the first and then the second left turn.
        Do("tap LBtn", "tap LBtn");
        Assert.True(GameManager.isFirstLeftTurn && GameManager.isSecondLeftTurn);
        gf.isSecondRight = true;
        gf.isFirstRight = true;
        // One tap with both right windows open takes only the first; SECOND_LT 1 shows the second
        // left was saved.
        Do("tap RBtn");
        Assert.True(GameManager.isFirstRightTurn);
        Assert.False(GameManager.isSecondRightTurn);
        Assert.Equal(1, Int("SECOND_LT"));
    }

    [Fact]
    public void D5_TheAITrainTurnsTheSignalGreenAndARedPassFails()
    {
        Fresh();
        ToLevel(1);
        StopAtStation(1);
        GameObject ai = GameObject.Find("AITrain");
        float crossing = Leg + LevelScene.Crossing;
        DriveUntil(() => GameManager.msgDisplay == "You can drive now");
        DriveUntil(() => Train.position.z > Leg + 310, 30);
        Assert.True(Shown("Signal_Notify_Obj_0"));
        Assert.Equal("Signal Ahead", GameManager.msgDisplay);
        Assert.True(ai.GetComponent<AITrainScript>().isAITrainStart);
        Assert.True(GameObject.Find("Coach").GetComponent<AI_Coach>().isAIStart);
        // Driving at 0 brings the train to rest more than 10 units before the crossing, at the red
        // light.
        DriveUntil(() => GameManager.speed == 0, 0);
        Assert.True(Train.position.z < crossing - 10);
        Assert.True(Shown("RedLight_0"));
        // The light turns green once the AI train is across: it and its coach have moved well
        // along x.
        DriveUntil(() => Shown("GreenLight_0"));
        Assert.False(Shown("RedLight_0"));
        Assert.True(ai.transform.position.x > 50);
        Assert.True(GameObject.Find("Coach").transform.position.x > 20);
        // The rest of the route is driven at 60 without a fail, and the AI train has stopped by
        // then.
        DriveUntil(() => Train.position.z > Leg + 760, 60);
        Assert.False(GameManager.isGameOver);
        Assert.False(ai.GetComponent<AITrainScript>().isAITrainStart);
        Assert.Empty(Engine.Errors);

        Fresh();
        ToLevel(1);
        StopAtStation(1);
        DriveUntil(() => GameManager.msgDisplay == "You can drive now");
        DriveUntil(() => GameManager.isGameOver, 150);
        Assert.Equal("Signal Missed", GameManager.failReason);
    }

    [Fact]
    public void D6_HornAndWiperPayInTheirZonesOnce()
    {
        Fresh();
        ToLevel(0);
        DriveAndStopAt(0);
        // Entering the horn zone at 50 saves CROSSING_HORN 1 and starts the boat and the crossing
        // gate.
        DriveUntil(() => Int("CROSSING_HORN") == 1, 50);
        Assert.True(GameObject.Find("Boat").GetComponent<AITrainScript>().isAITrainStart);
        Assert.True(GameObject.Find("Crossing_Gate_1").GetComponent<Animation>().isPlaying);
        // Two taps pay 200 and count one quest horn: the zone pays once.
        Do("tap HornBtn", "wait 0.2", "tap HornBtn", "wait 0.2");
        Assert.Equal(200, GameManager.Lvl_Horn_Earn);
        Assert.Equal(1, Int("TRAIN_1_Quest_Horn"));
        Assert.Equal("COIN  +200", Label("Horn_Bonus_TXT"));
        DriveUntil(() => Int("WIPER_ON_BONUS") == 1);
        Assert.True(Shown("Rain"));
        // The wiper in the rain pays 200 and clears WIPER_ON_BONUS, so it cannot pay twice.
        Do("tap WiperBtn", "wait 0.2");
        Assert.Equal(200, GameManager.Lvl_Wiper_Earn);
        Assert.Equal(0, Int("WIPER_ON_BONUS"));
        DriveUntil(() => !Shown("Rain"));
    }

    [Fact]
    public void D7_HoldingTheBrakeStepsTheSpeedDownByTheTrainsBrake()
    {
        Fresh();
        ToLevel(0);
        DriveAndStopAt(0);
        DriveUntil(() => GameManager.speed >= 50, 50);
        // The hold takes one step at once: speed 50 - 5 = 45, 5 being train 1's brake, and the
        // slider 50 - 10 = 40.
        Do("hold BrakeBtn");
        Assert.Equal(45, GameManager.speed);
        Assert.Equal(40, (int)Obj("speedSlider").GetComponent<Slider>().value);
        Do("wait 0.61");
        // A second step of 5, while the speed also follows the slider down.
        Assert.InRange(GameManager.speed, 36, 40);
        Assert.Equal(30, (int)Obj("speedSlider").GetComponent<Slider>().value);
        Do("release BrakeBtn", "wait 2");
        // Released, the speed follows the slider to 30 and stays there.
        Assert.Equal(30, GameManager.speed);
        Assert.Equal(30, (int)Obj("speedSlider").GetComponent<Slider>().value);
    }

    [Fact]
    public void D8_BackKeyPausesAndTheOtherButtonsWork()
    {
        Fresh();
        ToLevel(0);
        DriveAndStopAt(0);
        DriveUntil(() => GameManager.speed >= 30, 30);
        Do("key Escape");
        Assert.True(Shown("Pause_Panel"));
        // Pause sets timeScale to 0, so 2 s of waiting leave the train where it was.
        Assert.Equal(0, Time.timeScale);
        float z = Train.position.z;
        Do("wait 2");
        Assert.Equal(z, Train.position.z);
        Do("tap resumeBtn", "wait 1");
        Assert.True(Train.position.z > z);

        Do("tap CameraBtn");
        Assert.True(GameObject.Find("TrainCamera_1").GetComponent<Camera>().enabled);
        Do("tap lightBtn");
        Assert.True(Shown("fogLight"));
        Do("drag 5 2");
        Assert.NotEqual(0f, GameObject.Find("TouchLook").transform.eulerAngles.y);
        // Past z 700 the view switches to TrainCamera_2 with the camera button disabled; past 740
        // both return.
        DriveUntil(() => Train.position.z > 700);
        Assert.True(GameObject.Find("TrainCamera_2").GetComponent<Camera>().enabled);
        Assert.False(Interactable("CameraBtn"));
        DriveUntil(() => Train.position.z > 740);
        Assert.True(GameObject.Find("TrainCamera_1").GetComponent<Camera>().enabled);
        Assert.True(Interactable("CameraBtn"));
        DriveUntil(() => Shown("ExtraCamera"));
        // Refusing the exit and going home through the pause panel loads HomeScene three seconds
        // later.
        Do("tap exitBtn", "tap ExitNo", "tap pauseBtn", "tap homeBtn");
        Assert.False(Shown("exitBtn"));
        Do("wait 3");
        Assert.Equal("HomeScene", Engine.LoadedScene);
    }

    [Fact]
    public void D9_FirstRunTutorialsPauseUntilContinued()
    {
        Fresh();
        Do("tap PlayBtn");
        // The level is loaded directly with levelNo 0, skipping the entry steps, so its first-run
        // tutorials show.
        GameManager.levelNo = 0;
        Engine.LoadScene("level0");
        Do("wait 5.5");
        Assert.True(Shown("StartTutorial_Obj"));
        // The timer stays at 00:00 while the start tutorial shows and counts from the tap on: 2.1
        // s later it reads 00:02.
        Assert.Equal("00:00", Label("TimerLbl"));
        Do("tap TutorialEnd_To_Start_LEVEL", "wait 2.1");
        Assert.Equal("00:02", Label("TimerLbl"));
        Do("slide speedSlider 60", "wait 8");
        Assert.True(Shown("Tutorial_DragScreen_Tutorial"));
        DriveUntil(() => Shown("leftHandObject"));
        DriveUntil(() => Train.position.z > 300);
        Assert.False(Shown("leftHandObject"));
        // The horn tutorial stops time with timeScale 0 until OK sets it back to 1 and saves the
        // accuracy bonus flag.
        DriveUntil(() => Time.timeScale == 0);
        Assert.True(Shown("Tutorial_Horn_Bonus_Tutorial"));
        Do("tap OK_Horn_Bonus_Tutorial");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(100, Int("First_Tutorial_ACCU_BONUS"));
    }

    [Fact]
    public void D10_StoppingAtTheLastStationCompletesTheLevel()
    {
        Fresh();
        // Seeds 3600 fuel paid, 10000 coins and 500 owed with train 1, so the rewards can be
        // traced.
        ToLevel(0, ("LAST_FUEL_VALUE", 3600), ("TOTAL_XP", 10000), ("Total_Borrow_Money", 500), ("SELECTED_TRAIN", 1));
        StopAtStation(1, 60);
        DriveUntil(() => Shown("Complete_Panel"), -1, 10);
        Do("wait 0.1");
        int accuracy = GameManager.accuracy;
        // Accuracy of 80 or more saves 3 stars, the third being Fill_Star_2.
        Assert.True(accuracy >= 80);
        Assert.Equal(3, Int("levelNo0totalStar"));
        Assert.True(Shown("Fill_Star_2"));
        // The accuracy bonus is half the fuel times the accuracy; the loan is paid out of it.
        int bonus = (int)(3600 * 0.5f * (accuracy / 100f));
        // At accuracy 100, for one, the bonus is 1800, the earning 5400 and the coins 10000 + 5400
        // - 500 = 14900.
        Assert.Equal(3600 + bonus, GameManager.Lvl_Acc_Earn);
        Assert.Equal(10000 + 3600 + bonus - 500, Int("TOTAL_XP"));
        Assert.Equal(0, Int("Total_Borrow_Money"));
        Assert.Equal(1, Int("UnlockedLevel"));
        Assert.Equal(1, Int("TRAIN_1_Quest_RouteComplete"));
        // 120 km is the route length, as in H4's fuel sum.
        Assert.Equal(120, Int("TRAIN_1_Quest_TotalDrive_KM"));
        Assert.Equal("" + (3600 + bonus), Label("Lvl_Total_Earning"));
        Do("wait 2");
        Assert.True(Shown("RateDialog"));

        int xp = Int("TOTAL_XP");
        // Doubling pays the earning once more, doubles the label and cannot be used twice.
        Do("tap BT_Double_XP");
        Assert.Equal(xp + 3600 + bonus, Int("TOTAL_XP"));
        Assert.Equal("" + 2 * (3600 + bonus), Label("Lvl_Total_Earning"));
        Assert.False(Interactable("BT_Double_XP"));

        Do("tap nextBtn", "wait 3");
        Assert.Equal("HomeScene", Engine.LoadedScene);
        // Next moves levelNo on to 1 and opens the home scene at the route select.
        Assert.Equal(1, GameManager.levelNo);
        Assert.True(Shown("RouteSelectPanel"));
    }

    [Fact]
    public void D10_LowerAccuracySavesFewerStars()
    {
        Fresh(("levelNo0totalStar", 3));
        ToLevel(0);
        Do("wait 1");
        // Accuracy 70 saves 2 stars over the seeded 3, so a worse run lowers the saved count.
        GameManager.accuracy = 70;
        GeneralFunctions.instance.levelCompleted();
        Assert.Equal(2, Int("levelNo0totalStar"));
        Assert.False(Shown("Fill_Star_2"));
    }

    [Fact]
    public void D10_TheLoanIsRepaidOutOfTheAccuracyBonusOnly()
    {
        Fresh();
        ToLevel(0, ("LAST_FUEL_VALUE", 1000), ("TOTAL_XP", 0), ("Total_Borrow_Money", 2000), ("SELECTED_TRAIN", 1));
        Do("wait 1");
        GameManager.accuracy = 50;
        // levelCompleted is called directly, skipping the drive, with accuracy forced to 50.
        GeneralFunctions.instance.levelCompleted();
        // Bonus 1000 x 0.5 x 50% = 250: all of it goes to the bank, and 1750 stays owed.
        Assert.Equal(1250, GameManager.Lvl_Acc_Earn);
        // Coins: 0 + 1250 - 250 = 1000; debt: 2000 - 250 = 1750; accuracy 50 saves 1 star.
        Assert.Equal(1000, Int("TOTAL_XP"));
        Assert.Equal(1750, Int("Total_Borrow_Money"));
        Assert.Equal(1, Int("levelNo0totalStar"));
    }

    [Fact]
    public void D11_ACrashEndsTheGameAndRetryPaysTheFuelAgain()
    {
        Fresh();
        ToLevel(1, ("LAST_FUEL_VALUE", 4500), ("TOTAL_XP", 10000));
        StopAtStation(1);
        DriveUntil(() => GameManager.msgDisplay == "You can drive now");
        // Timed to reach the crossing while the AI train is on it.
        DriveUntil(() => GameManager.isGameOver, 67);
        Assert.Equal("Train Crash", GameManager.failReason);
        Assert.NotNull(GameObject.Find("Blast(Clone)"));
        Do("wait 1.1");
        Assert.True(Shown("GameOver_Panel"));
        Assert.Equal("Train Crash", Label("Fail_Reason_TXT"));
        // The game over gives back the 4500 fuel (10000 + 4500), and the retry claim takes it
        // again.
        Assert.Equal(10000 + 4500, Int("TOTAL_XP"));
        Do("tap retryBtn", "tap BT_XP_Require_Claim");
        Assert.Equal(10000, Int("TOTAL_XP"));
        Do("wait 3");
        Assert.Equal("level1", Engine.LoadedScene);
        // The retried level starts from z 0, though a stop was saved on this run.
        Assert.Equal(0f, Train.position.z);
        Do("wait 3");
        Assert.Null(GameObject.Find("Blast(Clone)"));
    }

    [Fact]
    public void D12_ShowPiecesMove()
    {
        Fresh();
        // Train 2 is selected so its engine skin shows as engine_skin_1 in the second material
        // slot.
        ToLevel(0, ("SELECTED_TRAIN", 2));
        Vector3 car = GameObject.Find("Car").transform.position, pole = GameObject.Find("Pole").transform.position;
        Do("wait 2");
        Assert.True(RenderSettings.skybox.GetFloat("_Rotation") > 0);
        Assert.NotEqual(car, GameObject.Find("Car").transform.position);
        Assert.NotEqual(pole, GameObject.Find("Pole").transform.position);
        Assert.Equal("engine_skin_1", GameObject.Find("Engine_Skin").GetComponent<Renderer>().materials[1].name);
        Assert.NotNull(GameObject.Find("Passenger_1").GetComponent<Animation>().lastPlayed);
        Assert.Empty(Engine.Errors);
    }
}
