/*
 * Shows speed and acceleration figures for the train picked by select_BT and keeps only that
 * train's selection marker active. Start writes fixed acceleration values for trains 1 to 4, and
 * Update reads them each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Train_Info : MonoBehaviour
{
    public Text Speed_Info_TXT, Accelerator_TXT;
    public Image Speed_Fillbar, acceleratorFillbar;
    /// <summary>
    /// One-based train number; Selected_Obj is indexed with Index - 1.
    /// </summary>
    int Index = 1;

    public GameObject[] Selected_Obj;

    void Start()
    {
        PlayerPrefs.SetInt("TRAIN_1_REACHTOP", 16);
        PlayerPrefs.SetInt("TRAIN_2_REACHTOP", 17);
        PlayerPrefs.SetInt("TRAIN_3_REACHTOP", 18);
        PlayerPrefs.SetInt("TRAIN_4_REACHTOP", 19);
    }

    void Update()
    {
        string Speed = "TRAIN_" + Index + "_SPEED";
        string Accelerator = "TRAIN_" + Index + "_REACHTOP";

        Speed_Info_TXT.text = "" + PlayerPrefs.GetInt(Speed) + " km";
        Accelerator_TXT.text = "" + PlayerPrefs.GetInt(Accelerator) + " sec.";

        float Sp_Info = PlayerPrefs.GetInt(Speed);
        float Ac_Info = PlayerPrefs.GetInt(Accelerator);

        // Scaled against fixed maxima, so a speed of 110 fills half the bar and an acceleration of
        // 19 fills it fully, while 16 gives about 0.84.
        Speed_Fillbar.fillAmount = Sp_Info / 220;
        acceleratorFillbar.fillAmount = Ac_Info / 19;

        // Markers are reset only when the chosen one is inactive, which avoids re-toggling every
        // frame.
        if (!Selected_Obj[Index - 1].activeSelf)
        {
            for (int i = 0; i < Selected_Obj.Length; i++)
            {
                Selected_Obj[i].SetActive(false);
            }

            Selected_Obj[Index - 1].SetActive(true);
        }
    }

    public void select_BT(int val)
    {
        Index = val;
    }
}
