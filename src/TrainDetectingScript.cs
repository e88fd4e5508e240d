/*
 * Trigger zones along the track are told apart only by their GameObject name. When the object
 * named "Train" enters one, the matching branch does one of several things: updates static
 * GameManager state (speed limit, completion, station name), drives GamePlayManager AI vehicles
 * and tutorials, toggles GeneralFunctions turn flags, or sets PlayerPrefs bonus keys. The
 * "TrainEndPoint" zone uses Stay and Exit together. Coming to rest inside it marks the stop once,
 * and leaving without that mark ends the game as a missed station.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrainDetectingScript : MonoBehaviour
{
    /// <summary>
    /// Latches the stop at the end point so the Stay handler marks isTrainStop and starts
    /// newStationStopSign only once per stop; OnTriggerExit clears it.
    /// </summary>
    private bool isStopFlag;

    void OnTriggerEnter(Collider other)
    {

        // Every branch in this chain runs only for the player train; the AI-signal and crash
        // checks below are separate ifs and run on the same enter event.
        if (other.gameObject.name.Equals("Train"))
        {
            // A speed-limit zone is named by its limit, so a zone called "120" sets
            // GameManager.speedLimit to 120.
            if (gameObject.name.Equals("180"))
                GameManager.speedLimit = 180;
            else if (gameObject.name.Equals("150"))
                GameManager.speedLimit = 150;
            else if (gameObject.name.Equals("120"))
                GameManager.speedLimit = 120;
            else if (gameObject.name.Equals("100"))
                GameManager.speedLimit = 100;
            else if (gameObject.name.Equals("80"))
                GameManager.speedLimit = 80;
            else if (gameObject.name.Equals("50"))
                GameManager.speedLimit = 50;
            else if (gameObject.name.Equals("20"))
                GameManager.speedLimit = 20;
            else if (gameObject.name.Equals("Complet"))
            {
                GameManager.isGameCompleted = true;
              
            }
            else if (gameObject.name.Equals("AITrainStart"))
            {
                // The argument picks the AI-train action: 1 for start, 2 for stop, and 3 from the
                // SignalOn check further down.
                GamePlayManager.instance.aiTrainTravels(1);
            }
            else if (gameObject.name.Equals("AITrainStop"))
            {
                GamePlayManager.instance.aiTrainTravels(2);
            }
            else if (gameObject.name.Equals("GameOver"))
            {
                 GeneralFunctions.instance.gameOver();  
            }
            else if (gameObject.name.Equals("ACCU_BONUS_START"))
            {
                // The pref value 1 marks the crossing-horn bonus as active until an
                // ACCU_BONUS_STOP zone writes 0.
                PlayerPrefs.SetInt("CROSSING_HORN", 1);
                StopCoroutine(Delay_Horn_BT_Scale());
                // The coroutine enables HornBtn's Scalling component for four seconds.
                StartCoroutine(Delay_Horn_BT_Scale());

            }
            else if (gameObject.name.Equals("ACCU_BONUS_STOP"))
            {
                PlayerPrefs.SetInt("CROSSING_HORN", 0);
            }
            else if (gameObject.name.Equals("WIPER_BONUS_START"))
            {
                PlayerPrefs.SetInt("WIPER_ON_BONUS", 1);
                StopCoroutine(Delay_Wiper_BT_Scale());
                StartCoroutine(Delay_Wiper_BT_Scale());

            }
            else if (gameObject.name.Equals("WIPER_BONUS_STOP"))
            {
                PlayerPrefs.SetInt("WIPER_ON_BONUS", 0);
            }
            else if (gameObject.name.Equals("FirstRight"))
            {

                // This toggles the flag rather than setting it, so each pass through the zone
                // flips it; a second pass undoes the first.
                GeneralFunctions.instance.isFirstRight = !GeneralFunctions.instance.isFirstRight;
                Debug.Log("Turn_Check_Right");
                // Delay_Gear_default is started by name and writes TURN_GEAR back to 0 ten seconds
                // later; the same is done after every turn zone.
                StartCoroutine("Delay_Gear_default");
            }
            else if (gameObject.name.Equals("SecondRight"))
            {

                GeneralFunctions.instance.isSecondRight = !GeneralFunctions.instance.isSecondRight;
                StartCoroutine("Delay_Gear_default");
            }
            else if (gameObject.name.Equals("ThirdRight"))
            {

                GeneralFunctions.instance.isThirdRight = !GeneralFunctions.instance.isThirdRight;
                StartCoroutine("Delay_Gear_default");
            }
            else if (gameObject.name.Equals("FourthRight"))
            {

                GeneralFunctions.instance.isFourthRight = !GeneralFunctions.instance.isFourthRight;
                StartCoroutine("Delay_Gear_default");
            }
            else if (gameObject.name.Equals("FirstLeft"))
            {

                GeneralFunctions.instance.isFirstLeft = !GeneralFunctions.instance.isFirstLeft;
                StartCoroutine("Delay_Gear_default");
                Debug.Log("Turn_Check_Left");
            }
            else if (gameObject.name.Equals("SecondLeft"))
            {

                GeneralFunctions.instance.isSecondLeft = !GeneralFunctions.instance.isSecondLeft;
                StartCoroutine("Delay_Gear_default");
            }
            else if (gameObject.name.Equals("ThirdLeft"))
            {

                GeneralFunctions.instance.isThirdLeft = !GeneralFunctions.instance.isThirdLeft;
                StartCoroutine("Delay_Gear_default");
            }
            else if (gameObject.name.Equals("BoatStart"))
            {

                // The start flag on the boat's AITrainScript is flipped, so passing the zone again
                // reverses it; PlaneStart below does the same for the plane.
                GamePlayManager.instance.boatObject.GetComponent<AITrainScript>().isAITrainStart = !GamePlayManager.instance.boatObject.GetComponent<AITrainScript>().isAITrainStart;

            }
            else if (gameObject.name.Equals("PlaneStart"))
            {

                GamePlayManager.instance.FlyingPlaneObj.GetComponent<AITrainScript>().isAITrainStart = !GamePlayManager.instance.FlyingPlaneObj.GetComponent<AITrainScript>().isAITrainStart;

            }
            else if (gameObject.name.Equals("RightHandOn"))
            {

                // The tutorial coroutine runs on GamePlayManager, not on this trigger, so the
                // matching Off zone stops it there by the same string name and hides the hand
                // object.
                GamePlayManager.instance.StartCoroutine("waitForRightHandTutorial");
            }
            else if (gameObject.name.Equals("RightHandOff"))
            {

                GamePlayManager.instance.StopCoroutine("waitForRightHandTutorial");
                GamePlayManager.instance.rightHandObject.SetActive(false);
            }
            else if (gameObject.name.Equals("LeftHandOn"))
            {

                GamePlayManager.instance.StartCoroutine("waitForLeftHandTutorial");
            }
            else if (gameObject.name.Equals("LeftHandOff"))
            {

                GamePlayManager.instance.StopCoroutine("waitForLeftHandTutorial");
                GamePlayManager.instance.leftHandObject.SetActive(false);
            }
            else if (gameObject.name.Equals("STATION_SOUND_ON"))
            {

                // The sound manager is looked up by name at each trigger; if no "SOUND" object
                // exists the station sound call is skipped.
                GameObject go = GameObject.Find("SOUND");
                if(go)
                {
                    go.GetComponent<Sound_Manager>().Station_Sound_Start();
                }
            }
            else if (gameObject.name.Equals("STATION_SOUND_OFF"))
            {

                GameObject go = GameObject.Find("SOUND");
                if(go)
                {
                    go.GetComponent<Sound_Manager>().Station_Sound_Stop();
                }
            }
            else
            {
                // Any zone whose name matches none of the cases above is taken as a station, and
                // its name becomes GameManager.newStationName.
                GameManager.newStationName = gameObject.name;
            }

        }


        // This check concerns the AI train's own collider, which is why it sits outside the
        // player-train block.
        if (other.gameObject.name.Equals("AITrain") && gameObject.name.Equals("SignalOn"))
            GamePlayManager.instance.aiTrainTravels(3);


        // Only a collider named "Engine_New" entering one of these six body colliders is treated
        // as a collision; it triggers trainAccedent and records "Train Crash" as the fail reason.
        if (gameObject.name.Equals("Engine_New") || gameObject.name.Equals("Coach") || gameObject.name.Equals("Obstruct")
            || gameObject.name.Equals("Couch_body") || gameObject.name.Equals("Engin 2") || gameObject.name.Equals("Train_body"))
        {
            if (other.gameObject.name.Equals("Engine_New"))
            {

                GamePlayManager.instance.trainAccedent();
                GameManager.failReason = "Train Crash";
            }
        }
    }




    /// <summary>
    /// The pulse lasts four seconds. After it the button's scale is set back to 1 so the Scalling
    /// animation does not leave it mid-size; each step is skipped if HornBtn is absent.
    /// </summary>
    IEnumerator Delay_Horn_BT_Scale()
    {
        GameObject go = GameObject.Find("HornBtn");
        if (go)
        {
            go.GetComponent<Scalling>().enabled = true;
        }
        yield return new WaitForSeconds(4f);
        if (go)
        {
            go.GetComponent<Scalling>().enabled = false;
            go.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    IEnumerator Delay_Wiper_BT_Scale()
    {
        GameObject go = GameObject.Find("WiperBtn");
        if(go)
        {
         go.GetComponent<Scalling>().enabled = true;
        }
        yield return new WaitForSeconds(4f);
        if(go)
        {
          go.GetComponent<Scalling>().enabled = false;
          go.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Ten seconds after a turn zone, this clears the TURN_GEAR preference to 0.
    /// </summary>
    IEnumerator Delay_Gear_default()
    {
        yield return new WaitForSeconds(10);
        PlayerPrefs.SetInt("TURN_GEAR", 0);
    }

    void OnTriggerStay(Collider other)
    {
        // A stop counts only while speed is zero or less, so a train still rolling inside the
        // end-point zone does not register.
        if (GameManager.speed <= 0)
        {
            if (other.gameObject.name.Equals("Train"))
            {
                if (gameObject.name.Equals("TrainEndPoint"))
                {
                    if (GameManager.speed <= 0 && !isStopFlag)
                    {
                        GameManager.isTrainStop = true;
                        isStopFlag = true;
                        GamePlayManager.instance.StartCoroutine("newStationStopSign");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaving the end point decides the stop. If isTrainStop was never set, the train passed
    /// through moving and the game ends as "Station Missed". Otherwise both stop flags are cleared
    /// so the next station's end point starts fresh.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
            if (gameObject.name.Equals("TrainEndPoint"))
            {
                if (!GameManager.isTrainStop)
                {
                    GameManager.isGameOver = true;
                    GameManager.failReason = "Station Missed";
                    GeneralFunctions.instance.gameOver();
                }
                else if (GameManager.isTrainStop)
                {
                    isStopFlag = false;
                    GameManager.isTrainStop = false;
                }
            }
        }
    }



}
