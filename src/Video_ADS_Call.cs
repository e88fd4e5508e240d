/*
 * Shows rewarded ads and grants the reward matching the button that asked for it, passing state
 * through PlayerPrefs flags. Each button stores a reward code in WATCH_VIDEO_CALL before showing
 * the ad. The completion handler only sets VIDEO_COMPLETE_CHECK_NEW, and Update polls that flag,
 * clears it and pays out by code.
 */
using UnityEngine;
using EasyMobile;

public class Video_ADS_Call : MonoBehaviour
{
    void Start()
    {
        AdManager.RewardedAdCompleted += () => PlayerPrefs.SetFloat("VIDEO_COMPLETE_CHECK_NEW", 1);
    }

    void Update()
    {
        if (PlayerPrefs.GetFloat("VIDEO_COMPLETE_CHECK_NEW") == 1)
        {
            // Cleared first, so one completed ad pays out once.
            PlayerPrefs.SetFloat("VIDEO_COMPLETE_CHECK_NEW", 0);

            // Code 1 adds 1000 XP and calls the five-minute variant on the SOUND object's Counter;
            // code 2 adds one spin; code 3 adds XP only. Each code is reset to 0 after it is read.
            if (PlayerPrefs.GetFloat("WATCH_VIDEO_CALL") == 1)
            {
                PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 0);
                PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") + 1000);

                GameObject Soud_Obj = GameObject.Find("SOUND");
                if (Soud_Obj)
                {
                    // Skipped when no object named SOUND exists, but the reward is still granted.
                    Soud_Obj.GetComponent<Counter>().FreeCoin_Disable_5_Min();
                }
            }
            else if (PlayerPrefs.GetFloat("WATCH_VIDEO_CALL") == 2)
            {
                PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 0);
                PlayerPrefs.SetInt("TOTAL_SPIN", PlayerPrefs.GetInt("TOTAL_SPIN") + 1);

                GameObject Soud_Obj = GameObject.Find("SOUND");
                if (Soud_Obj)
                {
                    Soud_Obj.GetComponent<Counter>().FreeCoin_Disable();
                }
            }
            else if (PlayerPrefs.GetFloat("WATCH_VIDEO_CALL") == 3)
            {
                PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 0);

                PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") + 1000);
            }
        }
    }

    public void Video_To_FreeCoin()
    {
        PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 1);
        AdManager.ShowRewardedAd();
    }

    public void Video_To_FreeSpin()
    {
        PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 2);
        AdManager.ShowRewardedAd();
    }

    public void Video_To_FreeCoin_AnyTime()
    {
        PlayerPrefs.SetFloat("WATCH_VIDEO_CALL", 3);
        AdManager.ShowRewardedAd();
    }
}
