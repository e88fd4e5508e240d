/*
 * Fills a UI Text every frame from game state, choosing what to show by the name of the object it
 * sits on. Each recognised name maps to a GameManager, GamePlayManager, Station_Distance_Count or
 * PlayerPrefs value. An object with any other name keeps its text. The object needs a Text
 * component, which is fetched again on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLabelUpdateScript : MonoBehaviour
{
     
    // Update is called once per frame
    void Update()
    {
        // Names are tested in order with exact, case-sensitive matching.
        if(this.gameObject.name.Equals("SpeedLimitTxt"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.speedLimit_Min+"-"+GameManager.speedLimit;
        }
        else if(this.gameObject.name.Equals("NEXT_SpeedLimitTxt"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.NXT_speedLimit_Min+"-"+GameManager.NXT_speedLimit;
        }
        else if(this.gameObject.name.Equals("fromStationName"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.fromStationName;
        }
        else if(this.gameObject.name.Equals("TotalCoin_TXT"))
        {
          // The coin label reads the TOTAL_XP preference, which is 0 when unset.
          this.gameObject.GetComponent<Text>().text = ""+PlayerPrefs.GetInt("TOTAL_XP")+"";
        }
        else if(this.gameObject.name.Equals("toStationName"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.toStationName;
        }
        else if(this.gameObject.name.Equals("ObservationLbl"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.msgDisplay;
        }
        else if(this.gameObject.name.Equals("totalTimeDisplay"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.totalTimeDisplay;
        }
        else if(this.gameObject.name.Equals("totalStationDisplay"))
        {
          this.gameObject.GetComponent<Text>().text = "Stop - "+GameManager.totalStartion;
        }
        else if(this.gameObject.name.Equals("totalSignalDisplay"))
        {
          this.gameObject.GetComponent<Text>().text = "Signal - "+GameManager.totalSignal;
        }
        else if(this.gameObject.name.Equals("Level_From_To_Station"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.fromStationName+" To "+GameManager.toStationName;
        }
        else if(this.gameObject.name.Equals("Level_No_Show"))
        {
          // Level and station indices are both zero-based, so levelNo 0 with NextStation 2 shows
          // "Level 1.3".
          this.gameObject.GetComponent<Text>().text = "Level "+(GameManager.levelNo+1)+"."+(Station_Distance_Count.NextStation+1);
        }
        else if(this.gameObject.name.Equals("Level_No"))
        {
          this.gameObject.GetComponent<Text>().text = "Level - "+(GameManager.levelNo+1);
        }
        else if(this.gameObject.name.Equals("Fail_Reason_TXT"))
        {
          this.gameObject.GetComponent<Text>().text = ""+GameManager.failReason;
        }
        else if(this.gameObject.name.Equals("Exc_Percent_TXT"))
        {
          // The format "0" rounds to a whole number, so 47.6 shows as "48%".
          this.gameObject.GetComponent<Text>().text = ""+GamePlayManager.Train_Slider_Val.ToString("0")+"%";
        }
        else if(this.gameObject.name.Equals("NEED_Upgrade"))
        {
             // Only the "Time Over" reason shows the upgrade hint; any other reason clears the
             // text.
             if(GameManager.failReason=="Time Over")
             {
                this.gameObject.GetComponent<Text>().text = "Upgrade your train & complete this level";
             }
             else
             {
                this.gameObject.GetComponent<Text>().text = "";
             }
        }
        else if(this.gameObject.name.Equals("TrainName"))
        {
           
             // The train name comes from bands of three levels: 0–2, 3–5, 6–8 and 9–11. From level
             // 12 on, the text is left as it was.
             if(GameManager.levelNo<3)
             {
                this.gameObject.GetComponent<Text>().text = "Shatabdi";
             }
             else if(GameManager.levelNo<6)
             {
                this.gameObject.GetComponent<Text>().text = "Duronto";
             }
             else if(GameManager.levelNo<9)
             {
                this.gameObject.GetComponent<Text>().text = "Garib Rath";
             }
             else if(GameManager.levelNo<12)
             {
                this.gameObject.GetComponent<Text>().text = "Rajdhani";
             }
        }
    }
}
