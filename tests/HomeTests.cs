/*
 * Drives the home scene through Play's scripted input (taps, waits, keys, drags, quits and
 * relaunches) and checks the saved values, labels, shown objects and loaded scenes that each
 * screen leaves behind. Each test begins with Fresh, sometimes given saved keys and values, and
 * some call Fresh again midway to check a second case; Relaunch and values written with Save check
 * what survives a restart. The tests cover settings, the level map, route and train choice, buying
 * and borrowing before a route, upgrades, daily rewards, video cooldowns, quests and ranks, the
 * back key, the tutorial and the home-screen extras.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class HomeTests
{
    /// <summary>
    /// Today's weekday name, the text the game is expected to keep in ACCEPT_DAY after a claim; H9
    /// saves it there so that no daily panel is due.
    /// </summary>
    static string Today { get { return DateTime.Now.DayOfWeek.ToString(); } }

    [Fact]
    public void H1_SoundAndMusicToggleSavedAndHeard()
    {
        Fresh();
        Do("tap UpgradeBtn", "tap SettingsBtn", "wait 0.1");
        AudioSource music = GameObject.Find("MusicPlayer").GetComponent<AudioSource>();
        Sound_Manager sound = GameObject.Find("SOUND").GetComponent<Sound_Manager>();
        // Both ambient sounds are started by hand, so the check after the sound tap shows the
        // toggle stopping them rather than sounds that never ran.
        sound.Station_Sound_Start();
        sound.Rain_Sound_Start();
        Do("tap SoundBtn");
        // In these keys 1 means off: SoundOnOff 1 comes with the ambient sounds stopped, and
        // MusicOnOff 1 below with the music stopped, while the music plays on through the sound
        // toggle.
        Assert.Equal(1, Int("SoundOnOff"));
        Assert.Equal("sound_button_1", Obj("SoundBtn").GetComponent<Image>().sprite.name);
        Assert.False(sound.Station_Sou.isPlaying || sound.Rain_Sound.isPlaying);
        Assert.True(music.isPlaying);
        Do("tap MusicBtn");
        Assert.Equal(1, Int("MusicOnOff"));
        Assert.False(music.isPlaying);
        Do("tap MusicBtn", "tap SoundBtn");
        Assert.Equal(0, Int("MusicOnOff"));
        Assert.True(music.isPlaying);
        Assert.Equal("sound_button_0", Obj("SoundBtn").GetComponent<Image>().sprite.name);
        Do("tap Settings_Close", "wait 0.5");
        Assert.False(Shown("Setting_Canvas"));
    }

    [Fact]
    public void H2_LevelMapShowsStarsLocksAndTheSelectedRoute()
    {
        // The seeded stars, 3 for level 0 and 2 for level 1, add up to the 5 that Total_Star_TXT
        // shows.
        Fresh(("levelNo0totalStar", 3), ("levelNo1totalStar", 2), ("UnlockedLevel", 2));
        Do("wait 0.1");
        Assert.Equal("5/30", Label("Total_Star_TXT"));
        Assert.Equal("stars_3", Obj("LevelStars0").GetComponent<RawImage>().texture.name);
        Assert.Equal("7", Label("NeedStar_3"));
        // Locks and selection markers count from 0 and level buttons from 1: with UnlockedLevel 2,
        // index 2 is open (Lock2 hidden, button Level3) and index 3 is locked (Lock3, button
        // Level4).
        Assert.False(Shown("Lock2"));
        Assert.True(Shown("Lock3"));
        // The tap on Level3 must go through and the one on the locked Level4 must not, leaving the
        // Level3 route on the panel.
        Assert.True(Host.Run("tap Level3"));
        Assert.False(Host.Run("tap Level4"));
        Assert.Equal("Ahmedabad", Label("fromStationName"));
        Assert.Equal("Mumbai", Label("toStationName"));
        Assert.Equal("05:30", Label("totalTimeDisplay"));
        Assert.Equal("Stop - 4", Label("totalStationDisplay"));
        Assert.Equal("Signal - 0", Label("totalSignalDisplay"));
        Assert.Equal("Level - 3", Label("Level_No"));
        Assert.Equal("Shatabdi", Label("TrainName"));
        Assert.True(Shown("Selected_Level2"));
    }

    [Fact]
    public void H2_AfterARelaunchTheSelectedLevelsRouteIsShown()
    {
        Fresh(("UnlockedLevel", 9));
        // The level picked before the quit must come back after Relaunch: button Level5 shows as
        // "Level - 5" but is kept as levelNo 4.
        Do("tap Level5", "quit");
        Relaunch();
        Do("wait 0.1");
        Assert.Equal("Bhusaval", Label("fromStationName"));
        Assert.Equal("Howrah", Label("toStationName"));
        Assert.Equal("Level - 5", Label("Level_No"));
        Assert.Equal(4, GameManager.levelNo);
    }

    [Fact]
    public void H3_RouteSelectNamesTheRoutesOfTheTrainClass()
    {
        // Level index 4 is the Bhusaval - Howrah level that the previous test picks with Level5,
        // listed here as the first Duranto route with TRAIN_INDEX 2.
        Fresh(("UnlockedLevel", 9), ("CURRENT_SELECTED_LEVEL", 4));
        Do("tap PlayBtn", "wait 0.1");
        Assert.True(Shown("Duranto_Routes"));
        Assert.False(Shown("Satabdi_Routes"));
        Assert.Equal("Bhusaval - Howrah", Label("Duranto_RouteName_1"));
        Assert.Equal("220 km", Label("Duranto_RouteKM_1"));
        Assert.Equal(2, Route_Select_Inventory.TRAIN_INDEX);
        // Showing all routes saves All_Route_Enable as 1 and adds the Satabdi and Rajdhani lists
        // to the Duranto one.
        Do("tap All_Route_Diaplay", "wait 0.1");
        Assert.Equal(1, Int("All_Route_Enable"));
        Assert.True(Shown("Satabdi_Routes") && Shown("Rajdhani_Routes"));
        // Demo_Play loads level0 after three seconds, though level index 4 is selected.
        Do("tap Demo_Play", "wait 3");
        Assert.Equal("level0", Engine.LoadedScene);
    }

    [Fact]
    public void H4_InventorySeedsPricesTheRouteAndStartsIt()
    {
        Fresh();
        Do("tap PlayBtn", "wait 0.1");
        Assert.Equal(25000, Int("TOTAL_XP"));
        Assert.Equal("25000", Label("TotalCoin_TXT"));
        // Fuel is 15 x coaches x route km: 2 coaches on the 120 km route.
        Assert.Equal("3600", Label("Fuel_Buy_TXT"));
        Assert.Equal("120", Label("Passanger_TXT"));
        Assert.Equal("45", Label("TicketRate_TXT"));
        Assert.Contains(">5800<", Label("EarnUpto_Profit_TXT"));
        // Play stays disabled while a required item is unbought; the check button names the
        // missing one, here the wash.
        Assert.False(Interactable("BT_PLAY_CHECK"));
        Do("tap Check_Inventory_Buy_Rwquired");
        Assert.Equal("please buy Wash before proceed", Label("Inventory_Buy_required_TXT"));
        Do("tap InventoryCheck_Close", "tap BT_BUY_Wash", "wait 0.1");
        // The wash costs 1000: 25000 - 1000 = 24000.
        Assert.Equal(24000, Int("TOTAL_XP"));
        Do("tap Coach_Satabdi", "tap BT_Coach_BUY_Conform_Open", "tap BT_Coach_BUY", "wait 0.1");
        // The Satabdi coach makes three and costs 7000 (24000 - 7000 = 17000); fuel then comes to
        // 15 x 3 x 120 = 5400.
        Assert.Equal(3, Int("TRAIN_1_COACH"));
        Assert.Equal(17000, Int("TOTAL_XP"));
        Assert.Equal("5400", Label("Fuel_Buy_TXT"));
        Do("tap BT_PLAY_CHECK", "tap BT_Final_Play");
        // Final play pays the fuel, 17000 - 5400 = 11600, keeps it as LAST_FUEL_VALUE, raises
        // passengers from 120 to 180 (60 a coach) and uses the wash up.
        Assert.Equal(11600, Int("TOTAL_XP"));
        Assert.Equal(5400, Int("LAST_FUEL_VALUE"));
        Assert.Equal(180, Int("M_Pasengers"));
        Assert.Equal(0, Int("TRAIN_WASH"));
        // The Loading scene comes first and the level three seconds later.
        Assert.Equal("Loading", Engine.LoadedScene);
        Do("wait 3");
        Assert.Equal("level0", Engine.LoadedScene);

        // Leaving the route unfinished brings the fuel back on the next visit.
        Do("wait 1", "tap pauseBtn", "tap homeBtn", "wait 3", "tap PlayBtn", "wait 0.1");
        Assert.True(Shown("ReturnFuel_Info_Can"));
        // The refund equals the 5400 in LAST_FUEL_VALUE, taking the coins from 11600 back to
        // 17000.
        Assert.Equal("5400", Label("FUEL_PRICE_TXT"));
        Assert.Equal(17000, Int("TOTAL_XP"));
    }

    [Fact]
    public void H4_BorrowingCoversTheShortfallUpToTheBankLimit()
    {
        Fresh();
        Do("tap PlayBtn", "wait 0.1");
        // With 1000 coins against 3600 fuel the shortfall is 3600 - 1000 = 2600, the sum offered
        // as a loan.
        Save("TOTAL_XP", 1000);
        Do("wait 0.1", "tap BT_Fuel_Borrow_Video_Money", "wait 0.1");
        Assert.True(Shown("Borrow_For_Fuel"));
        Assert.Equal("2600", Label("Borrow_Money_TXT"));
        Do("tap BT_Borrow_From_Bank");
        // The loan fills the shortfall exactly: 1000 + 2600 = 3600 coins, with 2600 owed.
        Assert.Equal(3600, Int("TOTAL_XP"));
        Assert.Equal(2600, Int("Total_Borrow_Money"));
        Assert.True(Interactable("Bank_icon"));

        // With 98000 already owed, a further 3600 passes the bank limit, so the limit dialog shows
        // and neither coins nor debt change.
        Save("TOTAL_XP", 0);
        Save("Total_Borrow_Money", 98000);
        Do("wait 0.1", "tap BT_Fuel_Borrow_Video_Money", "tap BT_Borrow_From_Bank");
        Assert.True(Shown("BankLimit_Over_Can"));
        Assert.Equal(0, Int("TOTAL_XP"));
        Assert.Equal(98000, Int("Total_Borrow_Money"));
    }

    [Fact]
    public void H5_UpgradesRaiseTheStatTowardTheTopTrain()
    {
        Fresh();
        Do("tap PlayBtn", "tap Route_Back", "tap UpgradeBtn", "wait 0.1");
        // Train 1 starts at 100 of a 220 top speed, with 20 a step and a first price of 250.
        Assert.Equal("100/220", Label("TXT_TOTAL_SPEED"));
        Assert.Equal("+20", Label("TXT_SPEED_INCREASE"));
        Assert.Equal("250", Label("Speed_Price_TXT"));
        Do("tap BT_Upgrade_Speed", "wait 0.1");
        // One step pays 250 (25000 - 250 = 24750) and lifts speed from 100 to 120; the next step
        // costs 465.
        Assert.Equal(24750, Int("TOTAL_XP"));
        Assert.Equal(120, Int("TRAIN_1_SPEED"));
        Assert.Equal("120/220", Label("TXT_TOTAL_SPEED"));
        Assert.Equal("+20", Label("TXT_SPEED_INCREASE"));
        Assert.Equal("465", Label("Speed_Price_TXT"));
        // Five more steps of 20 take 120 to the 220 cap, after which the button is disabled.
        for (int i = 0; i < 5; i++) Do("tap BT_Upgrade_Speed");
        Assert.Equal(220, Int("TRAIN_1_SPEED"));
        Assert.False(Interactable("BT_Upgrade_Speed"));
        Do("tap BT_Upgrade_Brake", "tap BT_Upgrade_Control");
        // Brake and control start at 5 and 6, as the fresh-install test shows, so one tap each
        // gives 6 and 7.
        Assert.Equal(6, Int("TRAIN_1_BRAKE"));
        Assert.Equal(7, Int("TRAIN_1_CONTROL"));

        // The next train is bought before it is upgraded.
        Do("tap BT_NEXT", "wait 0.1");
        // Train 2 is not yet bought, so its upgrades stay disabled until the buy and claim below.
        Assert.False(Interactable("BT_Upgrade_Speed"));
        Do("tap Upgrade_BT_Train_Buy", "tap Upgrade_BT_Train_Buy_Claim", "wait 0.1");
        Assert.Equal(1, Int("TRAIN_2_BUY"));
        Assert.True(Interactable("BT_Upgrade_Speed"));
        Assert.Equal(2, Int("SELECTED_TRAIN"));

        // Entering a level costs 100 once.
        int xp = Int("TOTAL_XP");
        Do("tap LVL_START_BT", "tap BT_LVL_Require_XP", "tap BT_LVL_Require_XP_Claim");
        Assert.Equal(xp - 100, Int("TOTAL_XP"));
        Do("tap BT_LVL_Require_XP", "wait 3");
        Assert.Equal("level0", Engine.LoadedScene);
    }

    [Fact]
    public void H5_OnAFreshInstallTheShopAloneLeadsToADrivableLevel()
    {
        Fresh();
        // The daily XP pays a second after the claim, though the home panel is left at once.
        Do("wait 0.1", "tap Claim_DailyXP", "tap UpgradeBtn", "wait 1.1");
        Assert.Equal(1500, Int("TOTAL_XP"));
        Assert.Equal("100/220", Label("TXT_TOTAL_SPEED"));
        Assert.Equal("5/15", Label("TXT_TOTAL_BRAKE"));
        Assert.Equal("6/12 Per Sec.", Label("TXT_TOTAL_CONTROL"));
        // From the shop the sequence buys the shown train, pays the level entry, waits out the
        // load and the start tutorial, then drives with the slider at 30.
        Do("tap Upgrade_BT_Train_Buy", "tap Upgrade_BT_Train_Buy_Claim", "tap LVL_START_BT", "tap BT_LVL_Require_XP",
            "tap BT_LVL_Require_XP_Claim", "tap BT_LVL_Require_XP", "wait 3", "wait 6", "tap TutorialEnd_To_Start_LEVEL",
            "slide speedSlider 30", "wait 6");
        Assert.Equal("level0", Engine.LoadedScene);
        Assert.Equal(30, GameManager.speed);
    }

    [Fact]
    public void H5_AfterARouteWithTheFourthTrainTheShopShowsItsLastTrain()
    {
        Fresh();
        Do("tap PlayBtn", "tap Route_Back", "tap UpgradeBtn");
        // SELECTED_TRAIN is written as 4 and the game relaunched, so the shop opens on the fourth
        // train; its stats and engine_2 texture must show with no engine error.
        Save("SELECTED_TRAIN", 4);
        Relaunch();
        Do("tap UpgradeBtn", "wait 0.1");
        Assert.Empty(Engine.Errors);
        Assert.Equal("180/220", Label("TXT_TOTAL_SPEED"));
        Assert.Equal("engine_2", Obj("Train_Engine").GetComponent<RawImage>().texture.name);
    }

    [Fact]
    public void H6_DailyRewardsPayOnceAWeekdayAndWrapAfterDaySeven()
    {
        Fresh();
        Do("tap PlayBtn", "wait 0.1");
        // A first claim is day 1: it pays 500 (25000 to 25500), moves INC_VALUE on to 2 and saves
        // today's weekday name as ACCEPT_DAY.
        Assert.Equal("DAY 1", Label("Day_TXT"));
        Do("tap Claim_Daily", "wait 0.1");
        Assert.Equal(25500, Int("TOTAL_XP"));
        Assert.Equal(2, Int("INC_VALUE"));
        Assert.Equal(Today, PlayerPrefs.GetString("ACCEPT_DAY"));
        Assert.False(Shown("Claim_Daily"));
        Assert.True(Shown("Tick_Day0"));
        // Relaunching on the same day, neither daily panel may show again.
        Relaunch();
        Do("tap PlayBtn", "wait 0.1");
        Assert.False(Shown("Daily_Reward_Canvas"));
        Assert.False(Shown("DailyXP_Canvas"));

        // "Someday" matches no weekday name, so a reward is due whatever day the test runs;
        // INC_VALUE 7 is the last day and pays 3500.
        Fresh(("ACCEPT_DAY", "Someday"), ("INC_VALUE", 7), ("FIRSTTIME_SET", 100), ("TOTAL_XP", 100));
        Do("wait 0.1");
        Assert.True(Shown("DailyXP_Canvas"));
        Do("tap PlayBtn", "wait 0.1");
        Assert.Equal("3500 FREE COIN", Label("Reward_Value_TXT"));
        Do("tap Claim_Daily");
        // After day 7 the counter wraps to 1; the coins end at 25000 + 3500, not the seeded 100 +
        // 3500, as PlayBtn leaves 25000 in H4.
        Assert.Equal(1, Int("INC_VALUE"));
        Assert.Equal(25000 + 3500, Int("TOTAL_XP"));

        Fresh(("ACCEPT_DAY", "Someday"), ("INC_VALUE", 3), ("FIRSTTIME_SET", 100), ("TOTAL_XP", 100));
        // Without PlayBtn the seeded 100 stays; the daily XP for INC_VALUE 3 pays 1000 a second
        // after the claim and moves the counter to 4.
        Do("wait 0.1", "tap Claim_DailyXP", "wait 1.1");
        Assert.Equal(100 + 1000, Int("TOTAL_XP"));
        Assert.Equal(4, Int("INC_VALUE"));
    }

    [Fact]
    public void H7_VideosPayAndTheirCooldownsOutlastARelaunch()
    {
        Fresh();
        Do("tap PlayBtn", "tap Free_Coin_BT");
        // The free-coin video pays 1000 (25000 to 26000) and starts a 300 s cooldown in
        // FREECOIN_ENABLE_TIME_2.
        Assert.Equal(26000, Int("TOTAL_XP"));
        Assert.Equal(300f, Float("FREECOIN_ENABLE_TIME_2"));
        Do("wait 1.05");
        // One second on, 299 s remain, shown as minutes and seconds: 04:59.
        Assert.Equal("04:59", Label("FreeCoin_TIMER_TXT"));
        Assert.False(Interactable("Free_Coin_BT"));
        Do("tap Free_Spin_BT", "wait 0.1");
        Assert.Equal(4, Int("TOTAL_SPIN"));
        // The free-spin video has its own 1800 s cooldown, kept in FREECOIN_ENABLE_TIME, apart
        // from the free coin's key.
        Assert.Equal(1800f, Float("FREECOIN_ENABLE_TIME"));
        Assert.False(Interactable("Free_Spin_BT"));
        Do("tap Route_Back", "tap Home_FreeCoin_AnyTime_BT", "wait 0.1");
        // The home free-coin button pays another 1000 while the route-select cooldown still runs.
        Assert.Equal(27000, Int("TOTAL_XP"));

        // Quit, and come back a minute later.
        Do("wait 2", "quit");
        // Read after the quit, so on return only the minute away should come off this cooldown.
        float left = Float("FREECOIN_ENABLE_TIME_2");
        // EXIT_TIME holds DateTime.ToBinary as text; writing it 60 s back makes the relaunch see a
        // minute away.
        Save("EXIT_TIME", DateTime.Now.AddSeconds(-60).ToBinary().ToString());
        PlayerPrefs.Save();
        Relaunch();
        Do("wait 0.1");
        Assert.InRange(Float("FREECOIN_ENABLE_TIME_2"), left - 61, left - 59);
        // The spin cooldown also ran about 2.2 s in play (0.1 + 0.1 + 2) before the quit, so about
        // 62 s are gone in all, within 61 to 64.
        Assert.InRange(Float("FREECOIN_ENABLE_TIME"), 1800 - 64, 1800 - 61);
        Do("tap PlayBtn", "wait 1");
        Assert.False(Interactable("Free_Coin_BT"));

        // A cooldown taken again as the last one ends counts down once a second, not twice.
        Fresh(("One_Time_SET", 1), ("FREECOIN_ENABLE_TIME", 2f), ("FREECOIN_ENABLE_TIME_2", 2f));
        // The 2.5 s wait lets both seeded 2 s cooldowns run out before the videos are taken again.
        Do("tap PlayBtn", "wait 2.5", "tap Free_Spin_BT", "tap Free_Coin_BT", "wait 10");
        // Ten seconds later a single countdown leaves 1800 - 10 = 1790 and 300 - 10 = 290; two at
        // once would leave about 1780 and 280.
        Assert.InRange(Float("FREECOIN_ENABLE_TIME"), 1789, 1791);
        Assert.InRange(Float("FREECOIN_ENABLE_TIME_2"), 289, 291);
    }

    [Fact]
    public void H8_QuestsFollowTheCountersAndClaimsRaiseTheRank()
    {
        Fresh(("TRAIN_1_Quest_Horn", 15), ("TRAIN_2_Quest_Total_Drive_sec", 90));
        Do("tap BT_QUEST");
        // Horn quests target 15 and 30, so 15 horns finish only the first; 90 drive seconds are
        // 1.5 minutes, shown as 2 of 10.
        Assert.Equal("Train 1: Blow the horn at crossings (15/15)", Label("Quest_TXT_1"));
        Assert.Equal("Train 1: Blow the horn at crossings (15/30)", Label("Quest_TXT_2"));
        Assert.Equal("Train 2: Drive for minutes (2/10)", Label("Quest_TXT_20"));
        Assert.True(Interactable("Claim_1"));
        Assert.False(Interactable("Claim_2"));
        Assert.Equal(1, Int("QUEST_NOTIFY"));
        Assert.Equal(2, Int("REMAIN_QUEST_CLAIM"));
        Do("tap Claim_0", "tap Claim_1");
        Assert.Equal(1500, Int("TOTAL_XP"));
        Assert.False(Interactable("Claim_0"));
        // The two claims bring the coins to 1500 and the rank target to 2, and a second later the
        // rank-1 dialog shows.
        Assert.Equal(2, Int("RANK_TARGET"));
        Do("wait 1");
        Assert.True(Shown("RankClaim_Can"));
        Assert.Equal("YOU HAVE REACHED RANK 1", Label("D_Reached_TXT"));
        Do("tap BT_Rank_Claim", "wait 2.1");
        // The rank claim adds 1000 coins (1500 to 2500) and one free spin and saves rank 1; the
        // next target reads 2 of 4.
        Assert.Equal(2500, Int("TOTAL_XP"));
        Assert.Equal(1, Int("TOTAL_SPIN"));
        Assert.Equal(1, Int("RANK_NUMBER"));
        Assert.False(Shown("RankClaim_Can"));
        Do("tap BT_RANK");
        Assert.Equal("(2/4)", Label("Rank_Target_TXT"));
    }

    [Fact]
    public void H9_BackKeyAsksToExitOrToRateAndClosesPanels()
    {
        // ACCEPT_DAY set to today keeps the daily panels away, as after the same-day relaunch in
        // H6, so the back key reaches the home panel.
        Fresh(("ACCEPT_DAY", Today));
        Do("key Escape");
        Assert.True(Shown("Exit_Can"));
        // After two refusals the third back press shows the rating dialog instead of the exit one;
        // choosing later brings the exit dialog back on the next press.
        Do("tap ExitNo", "key Escape", "tap ExitNo", "key Escape");
        Assert.True(Shown("Rate_Can"));
        Assert.False(Shown("Exit_Can"));
        Do("tap Rate_Later", "key Escape");
        Assert.True(Shown("Exit_Can"));
        Do("tap ExitYes");
        Assert.True(Engine.QuitRequested);

        // Once the inventory demo is done, the back key closes the shop back to the home panel.
        Fresh(("ACCEPT_DAY", Today), ("FirstTime_Inventory_Demo", 100));
        Do("tap UpgradeBtn", "tap InfoBtn", "key Escape");
        Assert.False(Shown("Info_Canvas") || Shown("UpgradePanel"));
        Assert.True(Shown("PlayBtn"));
        Do("key Escape");
        Assert.True(Shown("Exit_Can"));
    }

    [Fact]
    public void H10_InventoryTutorialRunsUntilCompleted()
    {
        Fresh();
        Do("tap PlayBtn", "tap Tutorial_Start");
        Assert.True(Shown("Inventory_Tutorial"));
        Do("tap Complete_Inventory_Demo", "tap Tutorial_Start");
        Assert.Equal(100, Int("FirstTime_Inventory_Demo"));
        Assert.False(Shown("Inventory_Tutorial"));
    }

    [Fact]
    public void H11_HomeLabelsAndShowPieces()
    {
        Fresh(("TOTAL_SPIN", 4), ("Total_Borrow_Money", 700), ("REMAIN_QUEST_CLAIM", 0));
        Do("wait 1");
        Assert.Equal("Free Spin - 4", Label("TOTAL_SPIN_TXT"));
        Assert.Equal("Welcome, driver", Label("Welcome_TXT"));
        // select_BT_4 marks Train_Selected3: the buttons count from 1 and the markers from 0.
        Do("tap select_BT_4", "wait 0.1");
        Assert.Equal("0 km", Label("Speed_Info_TXT"));
        Assert.Equal("19 sec.", Label("Accelerator_TXT"));
        Assert.True(Shown("Train_Selected3"));
        Assert.Equal("engine_0", Obj("Train_Img").GetComponent<RawImage>().texture.name);
        Transform orbit = GameObject.Find("OrbitCamera").transform;
        Vector3 before = orbit.position;
        Do("hold OrbitArea", "drag 10 0", "release OrbitArea", "wait 0.5");
        Assert.NotEqual(before, orbit.position);
        // A touch stops the spin's easing; the next release eases the new spin alone.
        Do("wait 7", "hold OrbitArea", "drag 1 0", "release OrbitArea", "wait 0.1", "hold OrbitArea", "drag 1 0", "release OrbitArea", "wait 0.4");
        // The yaw still changes 0.4 s after the second release, so that release's spin is eased on
        // its own.
        float yaw = orbit.eulerAngles.y;
        Do("wait 0.1");
        Assert.NotEqual(yaw, orbit.eulerAngles.y);
        // The walker on show turns back after nine seconds.
        Do("wait 1.5");
        // The turn shows as a negative z scale.
        Assert.True(GameObject.Find("Character").transform.localScale.z < 0);
        Do("tap PlayBtn", "tap Bank_icon", "wait 0.1");
        Assert.Equal("700", Label("Total_Borrow_Coin_TXT"));
        Assert.Equal("0", Label("Engine_Cost_TXT_Borrow"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H12_LeaderboardAchievementsAndRating()
    {
        Fresh();
        Do("tap Showleaderbord", "tap ShowAchievement", "tap RateBtn");
        // With no game service signed in, the leaderboard and achievements only write to the log;
        // rating logs the opening of GameManager.gameURL.
        Assert.Contains(Log, l => l.Contains("no game service is signed in: leaderboard"));
        Assert.Contains(Log, l => l.Contains("achievements"));
        Assert.Contains("[open URL] " + GameManager.gameURL, Log);
    }
}
