/*
 * Runs one driving level of a train game. Start clears or reloads the saved progress in
 * PlayerPrefs and then holds the train at a red signal; waitForGreenLight releases it five seconds
 * later and starts the one-second timer. Slider moves feed a delayed Invoke chain that steps
 * GameManager.speed one unit at a time toward the slider value. Meanwhile waitForOverSpeed checks
 * that speed against the limits about every two seconds and lowers accuracy. Outside callers
 * trigger the station stops, turn and signal messages, AI train steps and the crash; the
 * GameManager statics carry the shared state. Coroutines are started and stopped by string name,
 * so any method can cancel a loop another one began.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GamePlayManager : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start, not Awake, so a script that reads it before this Start runs sees the
    /// value from before.
    /// </summary>
    public static GamePlayManager instance;

    /// <summary>
    /// Index 0 is the departure view and each station stop enables the next index, so the array
    /// needs one entry more than the number of stops.
    /// </summary>
    public Camera[] cameraObject;
    /// <summary>
    /// Only indices 0 (stay put) and 2 (go) are read, so at least three sprites are needed.
    /// </summary>
    public Sprite[] signalSprite;
    /// <summary>
    /// Indexed by aiIndex, and each entry needs an AITrainScript component.
    /// </summary>
    public GameObject[] totalAITrain;
    public GameObject All_Camera_Obj;
    public Slider speedUpSlider;
    public Text speedLabel;
    public Text timerLbl;
    public Text totalTimeLbl;
    public Text accuracyLbl;

    public AudioSource otherSoundEffect;
    public GameObject trainObject;
    public GameObject waitingObject;
    public GameObject messageDisplayObject;
    public GameObject blastObject;
    public GameObject cylenderObject;

    public GameObject boatObject;
    public GameObject FlyingPlaneObj;

    public GameObject leftHandObject;
    public GameObject rightHandObject;

    public Image signalImg;
    public GameObject signalImg_BG_OBJ;

    public int timer;
    [HideInInspector]
    public int starEarn;
    [HideInInspector]
    public int secTimer;

    /// <summary>
    /// Copied from secTimer each second, so other scripts can read the elapsed seconds through the
    /// class.
    /// </summary>
    public static int Total_Time;

    //local variables
    int maxSpeed;
    int accuCount;
    /// <summary>
    /// Starts at 0 for the departure camera; newStationStopSign adds one per stop.
    /// </summary>
    int cameraIndex;
    int aiIndex;
    string secondTimer;
    /// <summary>
    /// Slider value at the last change, used to tell whether the slider moved.
    /// </summary>
    float currentSliderValue;
    float minutes;
    float seconds;
    /// <summary>
    /// Slider position as a percent of its maximum, refreshed every frame.
    /// </summary>
    public static float Train_Slider_Val;

    //tutorial
    public GameObject StartTutorial_Obj;

    //Last check Angle
    private bool Last_Camera_CHK = true;

    /// <summary>
    /// Delay in seconds between one-unit speed steps.
    /// </summary>
    private float Accelerator_speed;
  

    void Start()
    {
        instance = this;

        //********* LAST TRAIN TURN CHECK ********//

        if (PlayerPrefs.GetInt("SAVE_LAST_STOP") <= 0)
        {

            // SAVE_LAST_STOP at zero or below means a fresh run, so all eight turn flags and their
            // saved keys are cleared instead of reloaded.
            GameManager.isFirstRightTurn = false;
            GameManager.isFirstLeftTurn = false;

            GameManager.isSecondRightTurn = false;
            GameManager.isSecondLeftTurn = false;

            GameManager.isThirdLeftTurn = false;
            GameManager.isFourthLeftTurn = false;

            GameManager.isThridRightTurn = false;
            GameManager.isFourthRightTurn = false;
         
            PlayerPrefs.SetInt("FIRST_RT", 0);
            PlayerPrefs.SetInt("FIRST_LT", 0);
            PlayerPrefs.SetInt("SECOND_RT", 0);
            PlayerPrefs.SetInt("SECOND_LT", 0);
            PlayerPrefs.SetInt("THIRD_RT", 0);
            PlayerPrefs.SetInt("THIRD_LT", 0);
            PlayerPrefs.SetInt("FORTH_RT", 0);
            PlayerPrefs.SetInt("FORTH_LT", 0);
        
        }
        else
        {
            Last_TurnCHECK();
        }
        
        GameManager.isGameCompleted = false;

        aiIndex = 0;


        // A fresh run starts at 100 accuracy and a resumed run continues from the saved value.
        if (PlayerPrefs.GetInt("SAVE_LAST_STOP") == 0)
        {
            GameManager.accuracy = 100;
        }
        else
        {
            GameManager.accuracy = PlayerPrefs.GetInt("SAVE_LAST_Accuracy");
        }


        // The minimum speed and this level's earnings are reset on every start, resumed or not.
        GameManager.speedLimit_Min = 0;

        //CHECK
         GameManager.Lvl_XP = 0;
         GameManager.Lvl_Acc_Earn = 0;
         GameManager.Lvl_Horn_Earn = 0;
         GameManager.Lvl_Total_Earning = 0;
         GameManager.Lvl_Wiper_Earn = 0;

        PlayerPrefs.SetInt("CROSSING_HORN", 0);
        PlayerPrefs.SetInt("WIPER_ON_BONUS", 0);

        Last_Camera_CHK = true;

        // Shows the red signal and schedules the green light five seconds later.
        lightHandling();
        // A pass that begins while GameManager.isGameOver is true ends without restarting, and
        // nothing in this class starts the loop again.
        StartCoroutine("waitForOverSpeed");

        GameObject sound = GameObject.Find("SOUND");
        if (sound)
        {
            sound.GetComponent<Sound_Manager>().Loading_SC_Sound_Stop();
            sound.GetComponent<Sound_Manager>().Game_PlaySound_Start();
            sound.GetComponent<Sound_Manager>().Station_Sound_Start();
        }

        timer = 0;
        
        minutes = Mathf.Floor(timer / 60);
        seconds = timer % 60;
        timerLbl.text = "" + minutes.ToString("00") + ":" + seconds.ToString("00");

        Total_Time = 0;

        int trainValue = PlayerPrefs.GetInt("SELECTED_TRAIN");
        // If this key holds 0, the float division below gives infinity rather than throwing.
        string str = "TRAIN_" + trainValue + "_CONTROL";
        // Seconds per one-unit speed change. A control value of 4 gives 0.25 s per step. The first
        // visit to the shop or to the inventory writes each train's control.
        Accelerator_speed = (1.0f / PlayerPrefs.GetInt(str));

        Debug.Log("ACC...." + Accelerator_speed);

        //Last Save
        if (PlayerPrefs.GetInt("SAVE_LAST_STOP") > 0)
        {
            // aiIndex was zeroed above, and a resumed run continues with the AI train saved at the
            // last stop.
            aiIndex = PlayerPrefs.GetInt("SAVE_LAST_AI_TRAIN_RUN");
        }

    }//start ends

    /// <summary>
    /// Start zeroes timer, so this has effect only when called after Start. startTimer then copies
    /// timer into secTimer, so the count goes on from the saved value.
    /// </summary>
    public void Last_Save_Timer_CALL()
    {
        timer = PlayerPrefs.GetInt("LAST_SAVE_TIMER");
        secTimer = timer;
        minutes = Mathf.Floor(timer / 60);
        seconds = timer % 60;
        timerLbl.text = "" + minutes.ToString("00") + ":" + seconds.ToString("00");
        Debug.Log("TTTTT :" + PlayerPrefs.GetInt("LAST_SAVE_TIMER"));
    }

    void Last_TurnCHECK()
    {
        // Only a stored 1 sets a flag. Any other value clears it, including a missing key, which
        // reads as 0.
        if (PlayerPrefs.GetInt("FIRST_RT") == 1)
        {
            GameManager.isFirstRightTurn = true;
        }else
        {
            GameManager.isFirstRightTurn = false;
        }

        if (PlayerPrefs.GetInt("FIRST_LT") == 1)
        {
            GameManager.isFirstLeftTurn = true;
        }
        else
        {
            GameManager.isFirstLeftTurn = false;
        }

        if (PlayerPrefs.GetInt("SECOND_RT") == 1)
        {
            GameManager.isSecondRightTurn = true;
        }
        else
        {
            GameManager.isSecondRightTurn = false;
        }
        if (PlayerPrefs.GetInt("SECOND_LT") == 1)
        {
            GameManager.isSecondLeftTurn = true;
        }
        else
        {
            GameManager.isSecondLeftTurn = false;
        }


        if (PlayerPrefs.GetInt("THIRD_RT") == 1)
        {
            GameManager.isThridRightTurn = true;
        }
        else
        {
            GameManager.isThridRightTurn = false;
        }

        if (PlayerPrefs.GetInt("THIRD_LT") == 1)
        {
            GameManager.isThirdLeftTurn = true;
        }
        else
        {
            GameManager.isThirdLeftTurn = false;
        }



        if (PlayerPrefs.GetInt("FORTH_RT") == 1)
        {
            GameManager.isFourthRightTurn = true;

        }
        else
        {
            GameManager.isFourthRightTurn = false;
        }

        if (PlayerPrefs.GetInt("FORTH_LT") == 1)
        {
            GameManager.isFourthLeftTurn = true;

        }
        else
        {
            GameManager.isFourthLeftTurn = false;
        }

    }//last trn ends

    //slider run
    public void trainSpeedslider()
    {
        GameObject sound = GameObject.Find("SOUND");
        if (sound)
        {
            // Reading the selected train's speed key on every change keeps the slider maximum
            // current. Setting maxValue makes the Slider clamp its value, and the value is
            // truncated to an int target.
            sound.GetComponent<Sound_Manager>().SliderDrag_Sound();         
        }

        int trainValue = PlayerPrefs.GetInt("SELECTED_TRAIN");
        string str = "TRAIN_" + trainValue + "_SPEED";
        speedUpSlider.maxValue = PlayerPrefs.GetInt(str);

        maxSpeed = (int)speedUpSlider.value;

        increaseOrDecreaseTrainSpeed();
    }

    //fun1
    public void increaseOrDecreaseTrainSpeed()
    {
        // Both branches do the same thing. Any change cancels the pending step, including a
        // stepping chain already under way, and schedules a new one 0.15 s later, so repeated
        // quick moves keep pushing the first step back. An unchanged value schedules nothing.
        if (currentSliderValue > speedUpSlider.value)
        {
            CancelInvoke("waitForSpeedLabelIncrease");

            Invoke("waitForSpeedLabelIncrease", 0.15f);
        }
        else if (currentSliderValue < speedUpSlider.value)
        {
            CancelInvoke("waitForSpeedLabelIncrease");

            Invoke("waitForSpeedLabelIncrease", 0.15f);
        }
        currentSliderValue = speedUpSlider.value;
    }

    void Update()
    {
        // For example, value 30 with maxValue 120 gives 25.
        Train_Slider_Val = ((speedUpSlider.value / speedUpSlider.maxValue) * 100);

        // Reddish outside the range speedLimit_Min to speedLimit, white inside it.
        if (GameManager.speed > GameManager.speedLimit || GameManager.speed < GameManager.speedLimit_Min)
        {
            speedLabel.color = new Color(1.0f, 0.1411f, 0.0f);
        }
        else
        {
            speedLabel.color = new Color(1.0f, 1.0f, 1.0f);
        }

    }//update ends

    //fn2
    void waitForSpeedLabelIncrease()
    {
        // Each call moves speed one unit toward maxSpeed and schedules the next call
        // Accelerator_speed seconds later, until the two match or the game is over. For example,
        // speed 10, slider at 13 and control 4 give 11, 12 and 13 at 0.15, 0.40 and 0.65 s; the
        // next call finds them equal and ends the chain.
        if (GameManager.speed < maxSpeed && !GameManager.isGameOver)
        {
            speedLabel.text = "" + ++GameManager.speed;

            if (GameManager.speed > GameManager.speedLimit || GameManager.speed < GameManager.speedLimit_Min)
            {
                speedLabel.color = new Color(1.0f, 0.1411f, 0.0f);
            }
            else
            {
                speedLabel.color = new Color(1.0f, 1.0f, 1.0f);
            }

            Invoke("waitForSpeedLabelIncrease", Accelerator_speed);
        }
        else if (GameManager.speed > maxSpeed && !GameManager.isGameOver)
        {
            speedLabel.text = "" + --GameManager.speed;
            if (GameManager.speed > GameManager.speedLimit || GameManager.speed < GameManager.speedLimit_Min)
            {
                speedLabel.color = new Color(1.0f, 0.1411f, 0.0f);
            }
            else
            {
                speedLabel.color = new Color(1.0f, 1.0f, 1.0f);
            }

            Invoke("waitForSpeedLabelIncrease", Accelerator_speed);
        }

    }//fn2

    //fn3
    void startTimer()
    {
        // Stopping first keeps a single loop running, so a second is not counted twice.
        secTimer = timer;
        StopCoroutine("waitForStartTimer");
        StartCoroutine("waitForStartTimer");
    }//fn3

    //fn4
    IEnumerator waitForStartTimer()
    {
        // Each pass waits one second, adds one and restarts itself by name, so a StopCoroutine
        // with this name anywhere ends the count.
        yield return new WaitForSeconds(1.0f);


        secTimer++;
        // For example, 125 seconds gives minutes 2 and seconds 5, shown as 02:05.
        minutes = Mathf.Floor(secTimer / 60);
        seconds = secTimer % 60;
        timerLbl.text = "" + minutes.ToString("00") + ":" + seconds.ToString("00");

        // Adds to the selected train's lifetime drive seconds, and a train number outside 1 to 4
        // is not counted.
        if (PlayerPrefs.GetInt("SELECTED_TRAIN") == 1)
        {         
            PlayerPrefs.SetInt("TRAIN_1_Quest_Total_Drive_sec", PlayerPrefs.GetInt("TRAIN_1_Quest_Total_Drive_sec") + 1);
        }else if (PlayerPrefs.GetInt("SELECTED_TRAIN") == 2)
        {
            PlayerPrefs.SetInt("TRAIN_2_Quest_Total_Drive_sec", PlayerPrefs.GetInt("TRAIN_2_Quest_Total_Drive_sec") + 1);
        }
        else if (PlayerPrefs.GetInt("SELECTED_TRAIN") == 3)
        {
            PlayerPrefs.SetInt("TRAIN_3_Quest_Total_Drive_sec", PlayerPrefs.GetInt("TRAIN_3_Quest_Total_Drive_sec") + 1);
        }
        else if (PlayerPrefs.GetInt("SELECTED_TRAIN") == 4)
        {
            PlayerPrefs.SetInt("TRAIN_4_Quest_Total_Drive_sec", PlayerPrefs.GetInt("TRAIN_4_Quest_Total_Drive_sec") + 1);
        }


        Total_Time = secTimer;

        // secTimer was just incremented, so the loop ends here only at zero or below, as after a
        // negative restored value. Otherwise it continues while the game is not over.
        if (secTimer <= 0)
        {
            yield break;
        }
        else
        {

            if (!GameManager.isGameOver)
                StartCoroutine("waitForStartTimer");

        }

    }//fn4

    //fn5
    public IEnumerator waitForOverSpeed()
    {
        // A zero wait still defers each pass by at least a frame, so the restart below never runs
        // within the same frame.
        yield return new WaitForSeconds(0.0f);
        if (!GameManager.isGameOver)
        {
            // A warning is shown only when no other message is open, so it does not replace a
            // station or turn notice.
            if (GameManager.speed > GameManager.speedLimit && !messageDisplayObject.activeSelf)
            {
                GameManager.msgDisplay = "Over Speeding";
                messageDisplayObject.SetActive(true);
            }

            if (GameManager.speed < GameManager.speedLimit_Min && !messageDisplayObject.activeSelf)
            {
                GameManager.msgDisplay = "Lower Speeding";
                messageDisplayObject.SetActive(true);
            }

            // The panel is hidden after two seconds only if it still shows a speed warning. The
            // penalty depends on the speed at this moment, and accuracy stops at zero; for
            // example, 100 accuracy with three over-limit passes ends at 97.
            yield return new WaitForSeconds(2.0f);
            if (GameManager.msgDisplay == "Over Speeding" || GameManager.msgDisplay == "Lower Speeding")
            {
                messageDisplayObject.SetActive(false);
            }
            if (GameManager.speed > GameManager.speedLimit)
            {
                if (GameManager.accuracy >= 1)
                {
                    GameManager.accuracy--;
                }
                else
                {
                    GameManager.accuracy = 0;
                }

            }
            if (GameManager.speed < GameManager.speedLimit_Min)
            {
                if (GameManager.accuracy >= 1)
                {
                    GameManager.accuracy--;
                }
                else
                {
                    GameManager.accuracy = 0;
                }
            }

            StartCoroutine("waitForOverSpeed");
        }

    }//fn5

    //fn6
    void lightHandling()
    {
        // The departure hold shows station camera 0 instead of the train cameras, plus the waiting
        // object and the red sprite.
        GameManager.msgDisplay = "Waiting for passengers";
        messageDisplayObject.SetActive(true);
        if (All_Camera_Obj != null)
        {
            All_Camera_Obj.SetActive(false);
        }

        cameraObject[0].enabled = true;

        waitingObject.SetActive(true);

        if (signalImg_BG_OBJ != null)
        {
            signalImg_BG_OBJ.SetActive(true);
        }
        signalImg.enabled = true;
        signalImg.sprite = signalSprite[0];

        StartCoroutine("waitForGreenLight");
    }//fn6

    //fn7
    IEnumerator waitForGreenLight()
    {
        // After five seconds the game-over flag is cleared, the signal turns green, the timer
        // starts and the train cameras return.
        yield return new WaitForSeconds(5.0f);


        // The horn plays only when sound is on and a horn source is assigned.
        if (GameManager.isSoundOnOff() && GeneralFunctions.instance.hornSound)
            GeneralFunctions.instance.hornSound.Play();


        GameManager.isGameOver = false;
        GameManager.msgDisplay = "You can drive now";
        messageDisplayObject.SetActive(true);
        signalImg.sprite = signalSprite[2];


        startTimer();


        waitingObject.SetActive(false);

        cameraReDeclaraction();
        GeneralFunctions.instance.variousTrainCamera[0].enabled = true;
        StartCoroutine("waitForSignalLightOFF");

        //tutorial check
        if (PlayerPrefs.GetInt("First_Tutorial") == 0)
        {
            // On the first run the timer is stopped right after it starts and the tutorial is
            // shown; TutorialEnd_To_Start_LEVEL starts it again.
            PlayerPrefs.SetInt("First_Tutorial", 100);

            StopCoroutine("waitForStartTimer");
            if (StartTutorial_Obj != null)
            {
                StartTutorial_Obj.SetActive(true);
            }
        }

    }//fn7

    //fn8
    void cameraReDeclaraction()
    {
        // Every station camera is turned off and the train camera group back on, each time driving
        // resumes.
        foreach (Camera tempCamera in cameraObject)
        {
            tempCamera.enabled = false;
        }

        if (All_Camera_Obj != null)
        {
            All_Camera_Obj.SetActive(true);
        }

    }//fn8

    //fn9
    IEnumerator waitForSignalLightOFF()
    {
        // Clears the go signal and its message three seconds later.
        yield return new WaitForSeconds(3.0f);

        messageDisplayObject.SetActive(false);
        signalImg.enabled = false;

        if (signalImg_BG_OBJ != null)
        {
            signalImg_BG_OBJ.SetActive(false);
        }
        
    }//fn9

    //fn10
    public IEnumerator newStationStopSign()
    {
        // At a station the timer stops and the red signal shows. Five seconds later the level
        // either ends or driving resumes the way waitForGreenLight does it.
        StopCoroutine("waitForStartTimer");

        if (signalImg_BG_OBJ != null)
        {
            signalImg_BG_OBJ.SetActive(true);
        }
        signalImg.enabled = true;
        signalImg.sprite = signalSprite[0];

        if (GameManager.isGameCompleted)
        {
            GameManager.msgDisplay = "Train Reached Successfully";

        }
        else
        {
            // A stop before the last one saves the elapsed seconds and the current AI index so
            // that a resumed run restarts from here. The final stop saves neither.
            GameManager.msgDisplay = "Waiting for passengers";


            //last save
            PlayerPrefs.SetInt("LAST_SAVE_TIMER", secTimer);
            Debug.Log("TTTTT :" + PlayerPrefs.GetInt("LAST_SAVE_TIMER"));

            PlayerPrefs.SetInt("SAVE_LAST_AI_TRAIN_RUN", aiIndex);

            Train_Coach_CHECK.instance.Coach_POS_Reset();
        }

        messageDisplayObject.SetActive(true);

        //last save
        if (PlayerPrefs.GetInt("SAVE_LAST_STOP") > 0 && Last_Camera_CHK)
        {
            // On a resumed run's first stop, cameraIndex jumps so the increment below lands on the
            // saved station: SAVE_LAST_STOP 3 gives 2, then 3. Later stops just add one.
            Last_Camera_CHK = false;
            cameraIndex = PlayerPrefs.GetInt("SAVE_LAST_STOP") - 1;
        }
        else
        {
            Last_Camera_CHK = false;
        }

        if (All_Camera_Obj != null)
        {
            All_Camera_Obj.SetActive(false);
        }

        cameraIndex++;
        // cameraObject must hold an entry at every index reached here.
        cameraObject[cameraIndex].enabled = true;

        waitingObject.SetActive(true);

        yield return new WaitForSeconds(5.0f);


        // isGameCompleted is read again after the wait, so a change made during the five seconds
        // decides the outcome.
        if (GameManager.isGameCompleted)
        {
            GeneralFunctions.instance.levelCompleted();

        }
        else
        {
            GameManager.msgDisplay = "You can drive now";
            messageDisplayObject.SetActive(true);
            signalImg.sprite = signalSprite[2];


            // Stopping before starting keeps a single counting loop.
            StopCoroutine("waitForStartTimer");
            StartCoroutine("waitForStartTimer");


            if (GameManager.isSoundOnOff())
                GeneralFunctions.instance.hornSound.Play();

            waitingObject.SetActive(false);
            cameraReDeclaraction();
          
            GeneralFunctions.instance.variousTrainCamera[0].enabled = true;

            StartCoroutine("waitForSignalLightOFF");
        }

    }//fn10



    //tutorial

    public void TutorialEnd_To_Start_LEVEL()
    {
        // Starts the timer only while this key is unset, so later calls do nothing.
        if (PlayerPrefs.GetInt("First_Tutorial_START_TIME") == 0)
        {
            PlayerPrefs.SetInt("First_Tutorial_START_TIME", 100);

            StartCoroutine("waitForStartTimer");

            if (GameManager.isSoundOnOff())
                GeneralFunctions.instance.hornSound.Play();

        }
    }

    public void Signal_Ahead()
    {
        // Stopping the pending hide first gives each new message its full 3.5 seconds, since an
        // older delay would otherwise close it early. The red sprite stays until another method
        // hides the signal.
        StopCoroutine("waitFor_Delay_Messange");

        if (signalImg_BG_OBJ != null)
        {
            signalImg_BG_OBJ.SetActive(true);
        }
        signalImg.enabled = true;
        signalImg.sprite = signalSprite[0];
        GameManager.msgDisplay = "Signal Ahead";
        messageDisplayObject.SetActive(true);
        StartCoroutine("waitFor_Delay_Messange");
    }

    /// <summary>
    /// Same message pattern as Signal_Ahead, without touching the signal image.
    /// </summary>
    public void Turn_Left_Ahead()
    {
        StopCoroutine("waitFor_Delay_Messange");
        GameManager.msgDisplay = "Left Turn Ahead";
        messageDisplayObject.SetActive(true);
        StartCoroutine("waitFor_Delay_Messange");
    }
    public void Turn_Right_Ahead()
    {
        StopCoroutine("waitFor_Delay_Messange");
        GameManager.msgDisplay = "Right Turn Ahead";
        messageDisplayObject.SetActive(true);
        StartCoroutine("waitFor_Delay_Messange");
    }

    IEnumerator waitFor_Delay_Messange()
    {
        yield return new WaitForSeconds(3.5f);
        messageDisplayObject.SetActive(false);
    }

    IEnumerator waitFor_Delay_Signal_On()
    {
        // Shows the green sprite for three seconds, then hides the signal.
        if (signalImg_BG_OBJ != null)
        {
            signalImg_BG_OBJ.SetActive(true);
        }
        signalImg.enabled = true;
        signalImg.sprite = signalSprite[2];


        yield return new WaitForSeconds(3.0f);

        signalImg.enabled = false;

        if (signalImg_BG_OBJ != null)
        {
            signalImg_BG_OBJ.SetActive(false);
        }
    }

    //ai train
    public void aiTrainTravels(int isFlag)
    {
        // Flag 1 starts the current AI train, 2 stops it and moves on to the next, and 3 makes it
        // signal the player's train and shows green. Any other value does nothing, and aiIndex
        // must stay within totalAITrain.
        if (isFlag == 1)
        {
            totalAITrain[aiIndex].GetComponent<AITrainScript>().isAITrainStart = true;
        }
        else if (isFlag == 2)
        {
            totalAITrain[aiIndex].GetComponent<AITrainScript>().isAITrainStart = false;
            aiIndex++;
        }
        else if (isFlag == 3)
        {

            totalAITrain[aiIndex].GetComponent<AITrainScript>().signalOnForUserTrain();
            StartCoroutine("waitFor_Delay_Signal_On");


        }
    }



    //accedent
    public void trainAccedent()
    {
        // Setting game over first halts speed stepping, the timer restart and the over-speed
        // checks.
        GameManager.isGameOver = true;

        GameObject blastInstance = Instantiate(blastObject);
        blastInstance.transform.position = cylenderObject.transform.position;

        if (GameManager.isSoundOnOff())
            GeneralFunctions.instance.trainBlastSound.Play();

        StartCoroutine("waitForTrainAccedent", blastInstance);
    }//trainAccedent ends

    //fn18
    IEnumerator waitForTrainAccedent(GameObject obj)
    {
        // The blast stays for one second before it is removed and the game-over step runs.
        yield return new WaitForSeconds(1f);

        Destroy(obj);
        GeneralFunctions.instance.gameOver();
    }//fn18

    //fun11
    public IEnumerator waitForLeftHandTutorial()
    {
        // Blinks the hand hint, 0.75 s on and 0.5 s off, restarting by name until stopped or until
        // the GameObject is deactivated.
        leftHandObject.SetActive(true);

        yield return new WaitForSeconds(0.75f);
        leftHandObject.SetActive(false);

        yield return new WaitForSeconds(0.5f);
        StartCoroutine("waitForLeftHandTutorial");
    }//fun11 ends

    //fun12
    public IEnumerator waitForRightHandTutorial()
    {
        // Same blink cycle as the left hand.
        rightHandObject.SetActive(true);

        yield return new WaitForSeconds(0.75f);
        rightHandObject.SetActive(false);

        yield return new WaitForSeconds(0.5f);
        StartCoroutine("waitForRightHandTutorial");
    }//fun12 ends

}//class ends
