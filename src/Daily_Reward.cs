/*
 * Offers a daily XP reward that grows by 250 per claim from 500 to 2000 and then wraps back to
 * 500. Start decides whether to show the reward canvas by comparing today's weekday name with the
 * one saved at the last claim, and it sets the reward from the stored INC_VALUE step. Update keeps
 * the fields and both labels current each frame. BT_RewardAccept pays out through a delayed
 * coroutine, advances the step and records the claim day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Daily_Reward : MonoBehaviour
{
    string Current_Day;

    string Accept_Day;

    public Text XP_REWARD_TXT;

    public Text Get_REWARD_Anim_TXT;

    public Animation Get_REWARD_Anim;

    public GameObject DailyXP_Canvas;

    public GameObject FREE_XP_BTN;

    int Increse_Val = 1;

    int _xpRewardValue = 1;
    // Start is called before the first frame update
    void Start()
    {
    
         Current_Day = System.DateTime.Now.DayOfWeek.ToString();

         Accept_Day  =  PlayerPrefs.GetString("ACCEPT_DAY", string.Empty);

        Debug.Log("Current Day :" + Current_Day);

        // Only One Time Run
        if (PlayerPrefs.GetInt("FIRSTTIME_SET", 0) == 0)
        {
            PlayerPrefs.SetInt("INC_VALUE", 1);

            PlayerPrefs.SetInt("FIRSTTIME_SET", 100);
        }

        // Increse_Val still holds its initial 1 here because it is read from prefs only below. The
        // canvas therefore shows exactly when the saved weekday differs from today's, including
        // when nothing was saved.
        if (Increse_Val > 0 && Current_Day != Accept_Day)
        {
            DailyXP_Canvas.SetActive(true);
        }
        else
        {
            DailyXP_Canvas.SetActive(false);
        }


        Increse_Val =   PlayerPrefs.GetInt("INC_VALUE");

        // Steps 1 to 7 map to 500 + 250 × (step − 1), so step 3 gives 1000; any other step leaves
        // the previous value.
        if (Increse_Val == 1)
        {
            _xpRewardValue = 500;
    

        }
        else if(Increse_Val == 2)
        {
            _xpRewardValue = 750;

        }
        else if (Increse_Val == 3)
        {
            _xpRewardValue = 1000;
        }
        else if(Increse_Val == 4)
        {
            _xpRewardValue = 1250;
        }
        else if(Increse_Val == 5)
        {
            _xpRewardValue = 1500;
        }
        else if(Increse_Val == 6)
        {
            _xpRewardValue = 1750;
        }
        else if(Increse_Val==7)
        {
            _xpRewardValue = 2000;
        }



    }





    // Update is called once per frame
    void Update()
    {

        Current_Day = System.DateTime.Now.DayOfWeek.ToString();

        Accept_Day = PlayerPrefs.GetString("ACCEPT_DAY", string.Empty);

        Increse_Val = PlayerPrefs.GetInt("INC_VALUE");

        

        XP_REWARD_TXT.text = "+" + _xpRewardValue + string.Empty;
        Get_REWARD_Anim_TXT.text = "+" + _xpRewardValue + string.Empty;

    }


    public void BT_RewardAccept()
    {
        
        GameObject SOUND = GameObject.Find("SOUND");

        if (SOUND)
        {
            SOUND.GetComponent<Sound_Manager>().BT_GetReward_Sound();
        }

        //  Logic For Set Reward Value

           

            if (Increse_Val == 1)
            {
                _xpRewardValue = 500;
            }
            else if (Increse_Val == 2)
            {
                _xpRewardValue = 750;

            }
            else if (Increse_Val == 3)
            {
                _xpRewardValue = 1000;
            }
            else if (Increse_Val == 4)
            {
                _xpRewardValue = 1250;
            }
            else if (Increse_Val == 5)
            {
                _xpRewardValue = 1500;
            }
            else if (Increse_Val == 6)
            {
                _xpRewardValue = 1750;
            }
            else if (Increse_Val == 7)
            {
                _xpRewardValue = 2000;
            }
        

         StartCoroutine(Reward_Plus());

         Get_REWARD_Anim.Play();


        // Advances the cycle: after step 7 the next claim returns to step 1 and 500 XP.
        if (Increse_Val >=7)
        {
            PlayerPrefs.SetInt("INC_VALUE", 1);
        }
        else
        {
            PlayerPrefs.SetInt("INC_VALUE", Increse_Val + 1);
        }

        PlayerPrefs.SetString("ACCEPT_DAY", System.DateTime.Now.DayOfWeek.ToString());
        // Increse_Val is not changed locally, so this stores the step just claimed.
        PlayerPrefs.SetInt("TICK_VAL", Increse_Val);

        DailyXP_Canvas.SetActive(false);

    }

     IEnumerator Reward_Plus()
    {

        yield return new WaitForSeconds(1f);

        // Runs one second after the claim; with no TOTAL_XP saved the base is 1000, so a first 500
        // claim stores 1500.
        int totalxp = PlayerPrefs.GetInt("TOTAL_XP", 1000) + _xpRewardValue;

        PlayerPrefs.SetInt("TOTAL_XP", totalxp);

       

    }

}
