/*
 * Drives the level-select screen. Start draws each level's star image, locks levels above
 * UnlockedLevel, totals the stars into ALL_LVL_STAR and writes star requirements for ten levels.
 * Unlock_Animation and Wait_Unlock_Animation each pick a scroll target lft_riht and set
 * isnextpress. Update then lerps the panel's left offset toward that target and highlights the
 * marker for GameManager.levelNo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level_Manager : MonoBehaviour {


    public RectTransform Level_Panel;


    private float  lft_riht;
    private bool isBackPressed;
	private bool isnextpress;
    public Texture[] totalStar_Img;
    public RawImage[] starLevel;
    public GameObject[] SelectedLvl_Obj;
    public GameObject[] Lock_Obj;
    public GameObject[] Star_Obj;
    public Button[] LVL_BTN;
    public Text Total_Star_TXT;
    public Text[] NeedStar_TXT;


    float xx = 1f,yy = 80f;

	void Start () {

        starCalculate();
        Achive_Star = 0;
        for (int i = 0; i < starLevel.Length; i++)
        {
            // Uses the same per-level value that starCalculate uses to index totalStar_Img.
            Achive_Star = Achive_Star + GameManager.getStarCalculate(i);
        }
        Debug.Log("Total Star :" + Achive_Star);
        PlayerPrefs.SetInt("ALL_LVL_STAR", Achive_Star);

        // The requirements are rewritten on every Start, replacing any stored values.
        PlayerPrefs.SetInt("LVL_0_NeedStar", 0);
        PlayerPrefs.SetInt("LVL_1_NeedStar", 2);
        PlayerPrefs.SetInt("LVL_2_NeedStar", 4);
        PlayerPrefs.SetInt("LVL_3_NeedStar", 7);
        PlayerPrefs.SetInt("LVL_4_NeedStar", 8);
        PlayerPrefs.SetInt("LVL_5_NeedStar", 10);
        PlayerPrefs.SetInt("LVL_6_NeedStar", 13);
        PlayerPrefs.SetInt("LVL_7_NeedStar", 17);
        PlayerPrefs.SetInt("LVL_8_NeedStar", 21);
        PlayerPrefs.SetInt("LVL_9_NeedStar", 25);

        for (int i = 0; i < NeedStar_TXT.Length; i++)
        {
            string kk = "LVL_" + i + "_NeedStar";
            NeedStar_TXT[i].text= "" + PlayerPrefs.GetInt(kk);
        }

    }
    int Achive_Star;
    public void starCalculate()
    {
        for (int i = 0; i < starLevel.Length; i++)
        {
            // totalStar_Img needs an entry for each value getStarCalculate can return.
            starLevel[i].texture = totalStar_Img[GameManager.getStarCalculate(i)];
        }


        // Fixed at ten levels, so Lock_Obj, Star_Obj and LVL_BTN need ten entries. Level i opens
        // when UnlockedLevel is at least i; with no saved value GetInt returns 0, so only level 0
        // opens.
        for (int i = 0; i < 10; i++)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel") >= i)
            {
                Lock_Obj[i].SetActive(false);
                Star_Obj[i].SetActive(true);
                LVL_BTN[i].enabled = true;
            }
            else
            {
                Lock_Obj[i].SetActive(true);
                Star_Obj[i].SetActive(false);
                LVL_BTN[i].enabled = false;
            }

        }
    }
    public void Unlock_Animation()
    {
        if(GameManager.levelNo ==9)
        {
            isnextpress = true;
            // Levels 3 to 9 use -1040 minus a per-level step; level 4 gives -2433, the same target
            // Wait_Unlock_Animation uses for index 4.
            lft_riht = -1040f - 4442f;
        }
        else if (GameManager.levelNo == 8)
        {
            isnextpress = true;
            lft_riht = -1040f - 4193f;
        }
        else if (GameManager.levelNo == 7)
        {
            isnextpress = true;
            lft_riht = -1040f - 3493f;
        }
        else if (GameManager.levelNo == 6)
        {
            isnextpress = true;
            lft_riht = -1040f - 2793;
        }
        else if (GameManager.levelNo == 5)
        {
            isnextpress = true;
            lft_riht = -1040f - 2093f;
        }
        else if (GameManager.levelNo == 4)
        {
            isnextpress = true;
            lft_riht = -1040f - 1393f;
        }
        else if (GameManager.levelNo == 3)
        {
            isnextpress = true;
            lft_riht = -1040f - 693f;
        }
        else if (GameManager.levelNo == 2)
        {
            isnextpress = true;
            lft_riht = -1033f;
        }
        else if (GameManager.levelNo == 1)
        {
            isnextpress = true;
            lft_riht = -333f;
        }
        else
        {
            isnextpress = true;
            lft_riht = 0f;
        }
        // The right edge is set to its final value at once, and Update then slides the left edge
        // toward lft_riht.
        Level_Panel.offsetMax = new Vector2(5482f + lft_riht, 0f);
    }

    IEnumerator Wait_Unlock_Animation()
    {
		yield return new WaitForSeconds (0.1f);
		int INDEX = PlayerPrefs.GetInt("UnlockedLevel");


		// The LEVEL_n_ANIMATION flag is set before scrolling, so each unlocked index scrolls only
		// once.
		if (PlayerPrefs.GetInt ("LEVEL_" + INDEX + "_ANIMATION") == 0) {
			PlayerPrefs.SetInt ("LEVEL_" + INDEX + "_ANIMATION",1);

			if (INDEX == 9) 
			{
				isnextpress = true;
				lft_riht = -5482f;
			}
			else if (INDEX == 8) 
			{
				isnextpress = true;
				lft_riht = -5233f;
			}
			else if (INDEX == 7) 
			{
				isnextpress = true;
				lft_riht = -4533f;
			}
			else if (INDEX == 6) 
			{
				isnextpress = true;
				lft_riht = -3833f;
			}
			else if (INDEX == 5) 
			{
				isnextpress = true;
				lft_riht = -3133f;
			}
			else if (INDEX == 4) 
			{
				isnextpress = true;
				lft_riht = -2433f;
			}
			else if (INDEX == 3) 
			{
				isnextpress = true;
				lft_riht = -1733f;
			}
			else if (INDEX == 2) 
			{
				isnextpress = true;
				lft_riht = -1033f;
			}
			else if (INDEX == 1) 
			{
				isnextpress = true;
				lft_riht = -333f;
			}
			else
			{
				isnextpress = true;
				lft_riht = 0f;
			}
			Level_Panel.offsetMax = new Vector2(5482f + lft_riht,0);
		}
    }

	void Update () {

        if (isnextpress)
        {
            // Snaps and stops once within 10 units of the target, because the lerp alone only
            // closes the gap by 10% per frame: from 0 toward -2433, the first frame reaches
            // -243.3.
            if (
                Level_Panel.offsetMin.x - 10f <= lft_riht && Level_Panel.offsetMin.x + 10f >= lft_riht)
            {
                    isnextpress = false;
                    Level_Panel.offsetMax = new Vector2(5482f + lft_riht, 0f);
            }

            Level_Panel.offsetMin = Vector2.Lerp(Level_Panel.offsetMin, new Vector2(lft_riht, 0f), 0.1f);
        }


        // Rebuilds only when the current level's marker is inactive, so the loop runs once per
        // level change.
        if (!SelectedLvl_Obj[GameManager.levelNo].activeSelf)
        {
            for (int i = 0; i < SelectedLvl_Obj.Length; i++)
            {
                SelectedLvl_Obj[i].SetActive(false);
            }
            SelectedLvl_Obj[GameManager.levelNo].SetActive(true);
        }

        // The denominator is fixed at 30.
        Total_Star_TXT.text = "" + PlayerPrefs.GetInt("ALL_LVL_STAR")+"/30";
	}
}
