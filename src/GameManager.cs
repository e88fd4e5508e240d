/*
 * Holds game-wide state in static fields and wraps PlayerPrefs keys for first run, unlocked level,
 * per-level stars, music and sound. The static fields live for the whole run and are shared by
 * every script that reads or writes them. The PlayerPrefs methods persist across runs. A missing
 * PlayerPrefs int reads as 0, so the getters treat "never saved" the same as a stored 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GameManager
{
    public static bool isGameOver = false;
    public static bool isGamePause = false;
    public static bool isTrainStop = false;
    public static bool isGameCompleted = false;
	
	public static bool isFirstRightTurn = false;
    public static bool isSecondRightTurn = false;
    public static bool isThridRightTurn = false;
    public static bool isFourthRightTurn = false;

    public static bool isFirstLeftTurn = false;
    public static bool isSecondLeftTurn = false;
    public static bool isThirdLeftTurn = false;
    public static bool isFourthLeftTurn = false;

    public static int speed = 0;
    public static int levelNo = 0;
    public static int speedLimit = 50;
    public static int speedLimit_Min = 0;
    public static int totalStartion = 50;
    public static int totalSignal = 0;
    public static int accuracy = 0;
    public static int Lvl_XP = 0;
    public static int totalHorn_Wiper = 0;
    public static int Lvl_Acc_Earn = 0;
    public static int Lvl_Horn_Earn = 0;
    public static int Lvl_Total_Earning = 0;
    public static int Lvl_Wiper_Earn = 0;
    public static int NXT_speedLimit = 50;
    public static int NXT_speedLimit_Min = 0;
    public static int NXT_speed_AT_KM = 0;
    public static string newStationName = string.Empty;
    public static string fromStationName = string.Empty;
    public static string toStationName = string.Empty;
    public static string failReason = string.Empty;
    public static string msgDisplay = string.Empty;
    public static string totalTimeDisplay = string.Empty;
    /// <summary>
    /// Built once, from the running app's identifier, when the class is first used.
    /// </summary>
    public static string gameURL = "https://play.google.com/store/apps/details?id=" + Application.identifier;

    public static void setFirstTimeRun()
    {
        // Writes the flag only while it is still 0, so after the first call later calls change
        // nothing.
        if (isFirstTimeRun())
        {
            PlayerPrefs.SetInt("FirstTimeRun", 1);
        }
    }

    public static bool isFirstTimeRun()
    {
        // Returns true both when the key has never been written and when it holds 0.
        if (PlayerPrefs.GetInt("FirstTimeRun") == 0)
        {
            return true;
        }

        return false;
    }

    public static void setLevelUnlocked(int val)
    {
        PlayerPrefs.SetInt("UnlockedLevel", val);
    }

    public static int getLevelUnlocked()
    {
        return PlayerPrefs.GetInt("UnlockedLevel");
    }

    public static void setStarCalculate(int lvlNo, int star)
    {
        // Each level has its own key; level 3 uses "levelNo3totalStar".
        PlayerPrefs.SetInt("levelNo" + lvlNo + "totalStar", star);
    }

    public static int getStarCalculate(int lvlNo)
    {
        return PlayerPrefs.GetInt("levelNo" + lvlNo + "totalStar");
    }

    public static bool isMusicOnOff()
    {
        // A stored 0, or no saved value, means music is on; any other value means off.
        if (PlayerPrefs.GetInt("MusicOnOff") == 0)
        {
            return true;
        }

        return false;
    }

    public static void setMusicOnOff(int val)
    {
        PlayerPrefs.SetInt("MusicOnOff", val);
    }

    public static bool isSoundOnOff()
    {
        // The same rule as music: 0 or unsaved means sound is on.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            return true;
        }

        return false;
    }

    public static void setSoundOnOff(int val)
    {
        PlayerPrefs.SetInt("SoundOnOff", val);
    }

}
