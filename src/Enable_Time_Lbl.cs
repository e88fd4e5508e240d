/*
 * Shows one of the two PlayerPrefs cooldowns as mm:ss, chosen by the object's name. The text is
 * blanked when the time is at or below 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enable_Time_Lbl : MonoBehaviour {

    float minutes;
    float seconds;
    float secTimer;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (gameObject.name.Equals("Spin_TIMER_TXT"))
        {
            secTimer = PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME");
        }
        if (gameObject.name.Equals("FreeCoin_TIMER_TXT"))
        {
            secTimer = PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME_2");
        }

        // For 125.7 seconds, minutes is floor(2.09) = 2 and seconds is floor(5.7) = 5, shown as
        // 02:05.
        minutes = Mathf.Floor(secTimer / 60);
        seconds = Mathf.Floor(secTimer % 60);

        if (secTimer > 0.0f)
        {
            GetComponent<Text>().text = string.Empty + minutes.ToString("00") + ":" + seconds.ToString("00");
        }
        else
        {
            GetComponent<Text>().text = string.Empty;
        }
    }
}
