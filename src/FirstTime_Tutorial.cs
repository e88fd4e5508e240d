/*
 * When the object named Train enters this trigger, shows a one-time tutorial panel chosen by this
 * object's own name. Each tutorial has its own PlayerPrefs key. It fires only while that key is 0
 * and then stores 100, so it never repeats across sessions. Most tutorials pause the game by
 * setting Time.timeScale to 0 until Game_Start_Continue sets it back to 1. The turn-notify and
 * signal-notify tutorials instead hide their panel after 3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FirstTime_Tutorial : MonoBehaviour
{
public GameObject Tutorial_Obj;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
           
              // The key is stored even when Tutorial_Obj is unassigned, so the tutorial is used up
              // although nothing is shown.
              if(this.gameObject.name.Equals("Break_Tutorial") && PlayerPrefs.GetInt("First_Tutorial_BREAK") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_BREAK",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                  Time.timeScale = 0;
              }}
              // The drag-screen tutorial leaves time running, and no code here hides its panel.
              if(this.gameObject.name.Equals("DragScreen_Tutorial") && PlayerPrefs.GetInt("First_Tutorial_TOUCH_SC") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_TOUCH_SC",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
              }}
              if(this.gameObject.name.Equals("FirstRight") && PlayerPrefs.GetInt("First_Tutorial_TURN") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_TURN",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                  Time.timeScale = 0;
              }}
              // Notify panels keep time running because WaitForSeconds counts scaled time. At
              // timeScale 0 the hide coroutine would never finish.
              if(this.gameObject.name.Equals("LeftTurnAhead") && PlayerPrefs.GetInt("First_Tutorial_TURN_NOTIFY") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_TURN_NOTIFY",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                StartCoroutine(Delay_False_Obj());
              }}
              if(this.gameObject.name.Equals("AITrainStart") && PlayerPrefs.GetInt("First_Tutorial_Signal") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_Signal",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                  Time.timeScale = 0;
              }}
              if(this.gameObject.name.Equals("Horn_Bonus_Tutorial") && PlayerPrefs.GetInt("First_Tutorial_ACCU_BONUS") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_ACCU_BONUS",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                  Time.timeScale = 0;
              }}
              if(this.gameObject.name.Equals("Rain_Bonus_Tutorial") && PlayerPrefs.GetInt("First_Tutorial_Rain_BONUS") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_Rain_BONUS",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                  Time.timeScale = 0;
              }}
              if(this.gameObject.name.Equals("Signal_Notify") && PlayerPrefs.GetInt("First_Tutorial_Signal_Notify") == 0)
              { PlayerPrefs.SetInt("First_Tutorial_Signal_Notify",100);
              if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(true);
                  StartCoroutine(Delay_False_Obj());
              }}
            
        }
    }
    /// <summary>
    /// No other code in this class sets the time scale back to 1, so every pausing tutorial needs
    /// this call to resume play.
    /// </summary>
    public void Game_Start_Continue()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Hides the panel after 3 seconds of scaled time. The null check skips the hide if the panel
    /// was destroyed in the meantime.
    /// </summary>
    IEnumerator Delay_False_Obj()
    {
        yield return new WaitForSeconds(3);
        if(Tutorial_Obj != null)
              {
                  Tutorial_Obj.SetActive(false);
              }
        StopCoroutine(Delay_False_Obj());
    }
}
