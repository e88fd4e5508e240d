/*
 * Fills a UI Text every frame with a value chosen by the name of the game object it sits on. The
 * name is compared against a fixed set of labels. The matching branch writes a GameManager field,
 * a PlayerPrefs integer or the total distance, sometimes with a prefix or suffix. A name that
 * matches none of them leaves the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class Calculated_TEXT_Lable : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Names must match exactly, including case. The Text component is looked up again on every
        // frame, and GetComponent<Text>() returns null if the object has none.
        if (gameObject.name.Equals("Accuracy_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + GameManager.accuracy + " %";
        }
        else if (gameObject.name.Equals("Lvl_Acc_Earn_Coin"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + GameManager.Lvl_Acc_Earn;
        }
        else if (gameObject.name.Equals("Lvl_Horn_Earn_Coin"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + GameManager.Lvl_Horn_Earn;
        }
        else if (gameObject.name.Equals("Lvl_Wiper_Earn_Coin"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + GameManager.Lvl_Wiper_Earn;
        }
        else if (gameObject.name.Equals("Lvl_Total_Earning"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + GameManager.Lvl_Total_Earning;
        }
        else if(gameObject.name.Equals("FUEL_PRICE_TXT"))
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never saved, so these labels show 0
            // until the key is written.
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("LAST_FUEL_VALUE");
        }
        else if(gameObject.name.Equals("TOTAL_SPIN_TXT"))
        {
            gameObject.GetComponent<Text>().text = "Free Spin - " + PlayerPrefs.GetInt("TOTAL_SPIN");
        }
        else if (gameObject.name.Equals("Total_Dist_TXT"))
        {
            gameObject.GetComponent<Text>().text = "Distance - " + Station_Distance_Count.TOTAL_Dist + " km";
        }
        else if (gameObject.name.Equals("Total_Borrow_Coin_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("Total_Borrow_Money");
        }
        else if (gameObject.name.Equals("Q_CLAIM_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("REMAIN_QUEST_CLAIM");
        }
        else if (gameObject.name.Equals("Total_Spin_CLAIM_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("TOTAL_SPIN");
        }
        else if (gameObject.name.Equals("M_Coach_Number_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("M_Coachs");
        }
        else if (gameObject.name.Equals("M_Passenger_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("M_Pasengers");
        }
        else if (gameObject.name.Equals("M_Ticketrate_TXT"))
        {
            gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("M_TicketRate");
        }
        else if (gameObject.name.Equals("M_EarnProfit_TXT"))
        {
            // The color tag is only drawn as color when the Text has rich text enabled; otherwise
            // the tags show as literal characters around the number.
            gameObject.GetComponent<Text>().text = "You may earn up to <color=#AAFF08>" + PlayerPrefs.GetInt("M_EarnProfit") + "</color> coin with this drive";
        }
        else if (gameObject.name.Equals("Engine_Cost_TXT_Borrow"))
        {
            // Maps TRAIN_INDEX 1 to 4 to fixed engine costs; for example, 3 shows 55000. Any other
            // index keeps whatever text was there before.
            if (Route_Select_Inventory.TRAIN_INDEX == 1)
            {
                gameObject.GetComponent<Text>().text = "0";
            }
            else if (Route_Select_Inventory.TRAIN_INDEX == 2)
            {
                gameObject.GetComponent<Text>().text = "40000";
            }
            else if (Route_Select_Inventory.TRAIN_INDEX == 3)
            {
                gameObject.GetComponent<Text>().text = "55000";
            }
            else if (Route_Select_Inventory.TRAIN_INDEX == 4)
            {
                gameObject.GetComponent<Text>().text = "75000";
            }
        }
    }
}
