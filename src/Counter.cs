/*
 * Runs two cooldown timers kept in PlayerPrefs: a 1800-second one under FREECOIN_ENABLE_TIME and a
 * 300-second one under FREECOIN_ENABLE_TIME_2. Each is started by its public Disable method and
 * counted down once per second by a coroutine that restarts itself by name. On quit, the current
 * time is saved and FOUCUS_SSS is set to 1. On the next run Start skips resuming, and Update
 * instead subtracts the seconds spent away from both timers and resumes any that are still
 * positive.
 */
using UnityEngine;
using System.Collections;
using System;

public class Counter : MonoBehaviour {

    public static float timeLeft_Tap10X;
    public static float FreeCoin_Time;

    System.DateTime CurrentDate;

    // Use this for initialization
    void Start () {

        // First-run setup: GetInt gives 0 for the missing key, so this runs once and clears the
        // first timer and the quit flag.
        if (PlayerPrefs.GetInt("One_Time_SET") == 0)
        {
            PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", 0.0f);
            PlayerPrefs.SetInt("FOUCUS_SSS", 0);
            PlayerPrefs.SetInt("One_Time_SET", 1);
        }

        // These static copies are read only here. The coroutines change only the PlayerPrefs
        // values, so in Update the statics still hold the values from the start of the session.
        timeLeft_Tap10X = PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME");
        FreeCoin_Time = PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME_2");

        if (PlayerPrefs.GetInt("FOUCUS_SSS") == 0)
        {
            if (PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME") > 0.0f)
            {
                StopCoroutine("Coin_WaitDelay");
                StartCoroutine("Coin_WaitDelay");
            }
            else
            {
                StopCoroutine(Coin_WaitDelay());
                PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", 0);
            }

            if (PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME_2") > 0.0f)
            {
                StopCoroutine("FREE_Coin_WaitDelay_5Min");
                StartCoroutine("FREE_Coin_WaitDelay_5Min");
            }
            else
            {
                StopCoroutine(FREE_Coin_WaitDelay_5Min());
                PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME_2", 0);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {

        // The flag is set to 1 only by OnApplicationQuit, so this branch runs on the first Update
        // after a relaunch. Clearing the flag first keeps the branch from repeating.
        if(PlayerPrefs.GetInt("FOUCUS_SSS")==1)
        {
            PlayerPrefs.SetInt("FOUCUS_SSS", 0);

            CurrentDate = System.DateTime.Now;
            long Diff_Time = System.Convert.ToInt64(PlayerPrefs.GetString("EXIT_TIME"));
            DateTime Old_Date = DateTime.FromBinary(Diff_Time);
            TimeSpan DifferenceTime = CurrentDate.Subtract(Old_Date);
            float TotalDifferenceInSeconds = (float)DifferenceTime.TotalSeconds;
            float TotalDifferenceInMinute = (float)DifferenceTime.TotalMinutes;

            // Elapsed time is truncated to whole seconds. With 1800 left and 600.9 seconds away,
            // the result is 1200, which restarts the countdown. A result at or below 0 is stored
            // as 0.
            if(timeLeft_Tap10X>0)
            {
                PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", timeLeft_Tap10X - (int)TotalDifferenceInSeconds);
                timeLeft_Tap10X = PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME");

                if (timeLeft_Tap10X > 0.0f)
                {
                    FreeCoin_Wait_Enable();
                }
                else
                {
                    PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", 0);
                }
            }

            if(FreeCoin_Time>0)
            {
                PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME_2", FreeCoin_Time - (int)TotalDifferenceInSeconds);
                FreeCoin_Time = PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME_2");

                if (FreeCoin_Time > 0)
                {
                    FreeCoin_Wait_Enable_5min();
                }
                else
                {
                    PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME_2", 0);
                }
            }

            Debug.Log("Sec Diff : " + TotalDifferenceInSeconds);
            Debug.Log("Min Diff : " + TotalDifferenceInMinute);
        }
	}

    /// <summary>
    /// Starting the coroutine before the set works because it waits a second before its first read.
    /// Stopping by name first ends any earlier chain, so only one countdown decrements.
    /// </summary>
    public void FreeCoin_Disable()
    {
        StopCoroutine("Coin_WaitDelay");
        StartCoroutine("Coin_WaitDelay");
        PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", 1800);
    }

    void FreeCoin_Wait_Enable()
    {
        StopCoroutine("Coin_WaitDelay");
        StartCoroutine("Coin_WaitDelay");
        PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", timeLeft_Tap10X);
    }

    /// <summary>
    /// One tick per pass: it waits a second, then subtracts 1 while the stored time is positive and
    /// starts itself again. The chain ends once the value reaches 0.
    /// </summary>
    IEnumerator Coin_WaitDelay()
    {
        yield return new WaitForSeconds(1.0f);

        if(PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME") <= 0.0f)
        {
            StopCoroutine(Coin_WaitDelay());
        }
        else
        {
            PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME", PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME") - 1.0f);
            StartCoroutine("Coin_WaitDelay");
        }
    }

    public void FreeCoin_Disable_5_Min()
    {
        StopCoroutine("FREE_Coin_WaitDelay_5Min");
        StartCoroutine("FREE_Coin_WaitDelay_5Min");
        PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME_2", 300);
    }

    void FreeCoin_Wait_Enable_5min()
    {
        StopCoroutine("FREE_Coin_WaitDelay_5Min");
        StartCoroutine("FREE_Coin_WaitDelay_5Min");
        PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME_2", FreeCoin_Time);
    }

    IEnumerator FREE_Coin_WaitDelay_5Min()
    {
        yield return new WaitForSeconds(1.0f);
        if (PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME_2") <= 0.0f)
        {
            StopCoroutine(FREE_Coin_WaitDelay_5Min());
        }
        else
        {
            PlayerPrefs.SetFloat("FREECOIN_ENABLE_TIME_2", PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME_2") - 1.0f);
            StartCoroutine("FREE_Coin_WaitDelay_5Min");
        }
    }

    void OnApplicationQuit()
    {
        if (PlayerPrefs.GetInt("FOUCUS_SSS") == 0)
        {
            PlayerPrefs.SetString("EXIT_TIME", System.DateTime.Now.ToBinary().ToString());
            PlayerPrefs.SetInt("FOUCUS_SSS", 1);
        }
        else
        {
            PlayerPrefs.SetInt("FOUCUS_SSS", 1);
        }
    }
}
