using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// End-of-level dialog. It shows one to three stars based on accuracy and handles the double XP
/// button.
/// </summary>
public class Complete_Dialog : MonoBehaviour
{
    public GameObject[] Fill_Star_Obj;

    public Button BT_DoubleXP;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        // Stars are recalculated each time the dialog is shown, so they reflect the accuracy of
        // the level just played.
        Star_Calculation();
    }

    // Update is called once per frame
    void Update()
    {
        
    }



    void Star_Calculation()
    {
        // Accuracy of 80 or more gives three stars, 60 to 79 gives two, and below 60 gives one.
        GameManager.setStarCalculate(GameManager.levelNo, GameManager.accuracy >= 80 ? 3 : GameManager.accuracy >= 60 ? 2 : 1);
        if (GameManager.accuracy >=80 )
        {
            // Only the first slot is null-checked. Slots 1 and 2 must be assigned as well.
            if (Fill_Star_Obj[0] != null)
            {
                Fill_Star_Obj[0].SetActive(true);
                Fill_Star_Obj[1].SetActive(true);
                Fill_Star_Obj[2].SetActive(true);
            }
        }

        else if (GameManager.accuracy >= 60)
        {
            if (Fill_Star_Obj[0] != null)
            {
                Fill_Star_Obj[0].SetActive(true);
                Fill_Star_Obj[1].SetActive(true);
                Fill_Star_Obj[2].SetActive(false);
            }


        }

        else if (GameManager.accuracy < 60)
        {
            if (Fill_Star_Obj[0] != null)
            {
                Fill_Star_Obj[0].SetActive(true);
                Fill_Star_Obj[1].SetActive(false);
                Fill_Star_Obj[2].SetActive(false);
            }

        }


    }



    public void BT_Double_XP()
    {
        GameObject SOUND = GameObject.Find("SOUND");

        if (SOUND)
        {
            SOUND.GetComponent<Sound_Manager>().BT_CLICK_Sound();
        }
    }


    public void BT_Double_XP_Completed()
    {
        BT_DoubleXP.interactable = false;
        // The Scalling component is disabled along with the button, so it stops drawing attention
        // once used.
        BT_DoubleXP.GetComponent<Scalling>().enabled = false;
       

        // Adds the level's earnings a second time to the stored total before doubling the shown
        // value. For example, with 300 earned the total gains another 300 and the dialog shows 600.
        PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") + GameManager.Lvl_Total_Earning);
        GameManager.Lvl_Total_Earning = GameManager.Lvl_Total_Earning * 2;
    }


}
