/*
 * Drives the train-selection and upgrade screen, keeping all progress in PlayerPrefs: total XP,
 * per-train stats under keys like TRAIN_n_SPEED, their _MAX caps, _SLOT counts of bought upgrades
 * and _BUY ownership flags. Start seeds first-run values and picks the stored train. Update then
 * re-reads those keys every frame to redraw bars, prices, totals and button states, so the button
 * handlers only write PlayerPrefs and let the next frame show the result. The static TRAIN_INDEX,
 * moved by BT_NEXT and BT_PREV, chooses which train's keys are read and written. Sounds go through
 * a scene object named SOUND when one exists.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Engine_UPGRADE : MonoBehaviour
{



    public Image[] Fill_Bar;
    public Image[] UPG_BT_Fill_Bar;
    public Text[] BUY_TXT_Value;
    public Text XP_TXT;
    public Text XP_TXT2;
    public Text Train_Buy_TXT;
    public Text TXT_SPEED_INCREASE;
    public Text TXT_BRAKE_INCREASE;
    public Text TXT_CONTROL_INCREASE;
    public Text TXT_TOTAL_SPEED;
    public Text TXT_TOTAL_BRAKE;
    public Text TXT_TOTAL_CONTROL;
    public GameObject Video_IMG;
    public GameObject Video_IMG2;

    public Button FreeXP_BT;
    public Button FreeXP_BT2;
    public Button E_Next_BT;
    public Button E_Prev_BT;
    public Button[] Upgrade_BT;
    public Button Next_BT;
    public GameObject Next_BT_Arrow;
    public GameObject Train_Lock_Obj;
    public RawImage Train_Engine;
    public Texture[] Train_Engine_IMG;
    public Animation XP_Animation;
    public Animation XP_Animation2;
    public Animation HomeScreen_Animation;
    public Animation Setting_Ani;
    public Animation Info_Ani;
    public GameObject Setting_Canvas;
    public GameObject Info_Canvas;
    public GameObject Buy_Canvas;
    public GameObject LVL_Require_XP_Canvas;
    public GameObject NotEnough_XP_can;
    public GameObject CommingSoon_Can;
    public GameObject RouteInfo_Can;

    public Text Train_Buy_Require_TXT;

    /// <summary>
    /// Each Price_* field is the XP added to a stat's price per bought slot. The matching *_Val
    /// field holds the current price, which Update computes and the upgrade handlers charge.
    /// </summary>
    private float Price_Control = 25;
    private float Control_Val;
    private float Price_speed = 25;
    private float Speed_Val;
    private float Price_brake = 25;
    private float Brake_Val;
    private int Train_Buy_Price;
    /// <summary>
    /// Number of upgrades each stat can take. Slot counts run from 0 up to this value, and the fill
    /// bars divide by it.
    /// </summary>
    private float TOTAL_UPGRADE_SLOT = 6;

    /// <summary>
    /// Selected train, from 1 to 3. Because it is static, its value outlives any one instance of
    /// this component.
    /// </summary>
    [HideInInspector]
    public static int TRAIN_INDEX = 1;

    public GameObject Signal_Info_Obj;

    void Start()
    {
        // WaitForSeconds in Setting_Close and Info_Close runs on scaled time and would never
        // finish at a time scale of 0.
        Time.timeScale = 1;

        // These replace the field initializers of 25. With them the speed price runs 250, 465,
        // 680, and so on (250 plus 215 per slot).
        Price_Control = 250;
        Price_speed = 215;
        Price_brake = 287;
        TOTAL_UPGRADE_SLOT = 6;  // Total Upgrade Stage  
        GameObject BG_GM = GameObject.Find("SOUND");
        if (BG_GM) // Off the Background Sound;
        {
            BG_GM.GetComponent<Sound_Manager>().Game_PlaySound_Stop();
        }
        // GetInt returns 0 for a missing key, so this block runs only while the key is unset.
        // Writing 100 afterwards marks it done.
        if (PlayerPrefs.GetInt("FIRST_TIME_VALUES") == 0)
        {
            // Trains 1 to 3 start with the inventory's first-run stats and upgrade toward the top
            // train's: speed 220, brake 15, control 12.
            int[] speed = { 100, 140, 180 }, brake = { 5, 8, 10 }, control = { 6, 8, 10 };
            for (int i = 1; i <= 3; i++)
            {
                PlayerPrefs.SetInt("TRAIN_" + i + "_SPEED", speed[i - 1]);
                PlayerPrefs.SetInt("TRAIN_" + i + "_BRAKE", brake[i - 1]);
                PlayerPrefs.SetInt("TRAIN_" + i + "_CONTROL", control[i - 1]);
                PlayerPrefs.SetInt("TRAIN_" + i + "_SPEED_MAX", 220);
                PlayerPrefs.SetInt("TRAIN_" + i + "_BRAKE_MAX", 15);
                PlayerPrefs.SetInt("TRAIN_" + i + "_CONTROL_MAX", 12);
            }
            PlayerPrefs.SetInt("SELECTED_TRAIN", 1);
            PlayerPrefs.SetInt("FIRST_TIME_VALUES", 100);
        }
        // Same once-only pattern as above: the unlocked level is copied into LVL_COMPLETE a single
        // time.
        if (PlayerPrefs.GetInt("LAST_VERSION_LEVEL_CHK") == 0)// New Version Added Lockes Chk
        {
            PlayerPrefs.SetInt("LAST_VERSION_LEVEL_CHK", 100);
            PlayerPrefs.SetInt("LVL_COMPLETE", GameManager.getLevelUnlocked());

        }
        // Runs on every Start, after the one-time copy above has already read the earlier value.
        GameManager.setLevelUnlocked(9);  // End Level Unlocked Changed

        // Falls back to train 1 when no train has been stored.
        TRAIN_INDEX = PlayerPrefs.GetInt("SELECTED_TRAIN", 1);
        if (TRAIN_INDEX > 3) TRAIN_INDEX = 3;  // The shop holds trains 1 to 3, as BT_NEXT keeps.
        HomeScreen_Animation.Play();


    }
    void Update()
    {
        // The signal info object is shown only beyond level 1.
        if (GameManager.levelNo > 1)
        {
            Signal_Info_Obj.SetActive(true);
        }
        else
        {
            Signal_Info_Obj.SetActive(false);
        }

        // Slot counts are stored as floats, so they are read with GetFloat. An unset key reads 0,
        // which means no upgrades bought.
        string Speed = "TRAIN_" + TRAIN_INDEX + "_SPEED_SLOT", Brake = "TRAIN_" + TRAIN_INDEX + "_BRAKE_SLOT",
            Control = "TRAIN_" + TRAIN_INDEX + "_CONTROL_SLOT", Accuracy = "TRAIN_" + TRAIN_INDEX + "_ACCURACY_SLOT";

        // Each bar shows bought slots out of six; for example, 3 slots give 0.5.
        Fill_Bar[0].fillAmount = PlayerPrefs.GetFloat(Speed) / TOTAL_UPGRADE_SLOT;
        Fill_Bar[1].fillAmount = PlayerPrefs.GetFloat(Brake) / TOTAL_UPGRADE_SLOT;
        Fill_Bar[2].fillAmount = PlayerPrefs.GetFloat(Control) / TOTAL_UPGRADE_SLOT;
        Fill_Bar[3].fillAmount = PlayerPrefs.GetFloat(Accuracy) / TOTAL_UPGRADE_SLOT;
        XP_TXT.text = "" + string.Empty + PlayerPrefs.GetInt("TOTAL_XP") + "" + string.Empty;
        XP_TXT2.text = "" + string.Empty + PlayerPrefs.GetInt("TOTAL_XP") + "" + string.Empty;


        // The price grows by a fixed step per bought slot: with 2 speed slots it is 250 + 215 * 2
        // = 680 XP.
        Speed_Val = 250 + Price_speed * (PlayerPrefs.GetFloat(Speed)); // For Upgrade Price Menu

        // Brake costs 230 at 0 slots and 517 after one purchase.
        Brake_Val = 230 + Price_brake * (PlayerPrefs.GetFloat(Brake)); // For Upgrade Price Menu

        // Control costs 220 plus 250 per slot, so the third purchase (2 slots bought) costs 720.
        Control_Val = 220 + Price_Control * (PlayerPrefs.GetFloat(Control)); // For Upgrade Price Menu

        BUY_TXT_Value[0].text = "" + string.Empty + Speed_Val + "" + string.Empty;
        BUY_TXT_Value[1].text = "" + string.Empty + Brake_Val + "" + string.Empty;
        BUY_TXT_Value[2].text = "" + string.Empty + Control_Val + "" + string.Empty;
        // Shows the current value over the cap; a fresh train 1 shows 100/220.
        TXT_TOTAL_SPEED.text = (PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_SPEED")) + "/" + (PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_SPEED_MAX"));
        TXT_TOTAL_BRAKE.text = (PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_BRAKE")) + "/" + (PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_BRAKE_MAX"));
        TXT_TOTAL_CONTROL.text = "" + string.Empty + (PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_CONTROL")) + "/" + (PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_CONTROL_MAX") + " Per Sec.");

        // At six slots the stat is maxed: the button locks and the price and gain labels are
        // hidden.
        if (PlayerPrefs.GetFloat(Speed) >= TOTAL_UPGRADE_SLOT)   // Disable Upgrade Button
        {
            Upgrade_BT[0].interactable = false;
            BUY_TXT_Value[0].text = string.Empty;
            BUY_TXT_Value[0].gameObject.SetActive(false);
            TXT_SPEED_INCREASE.gameObject.SetActive(false);
        }
        else
        {
            Upgrade_BT[0].interactable = true;
            BUY_TXT_Value[0].gameObject.SetActive(true);
            TXT_SPEED_INCREASE.gameObject.SetActive(true);
            // Shows the gain the next purchase adds, matching BT_Upgrade_Speed's result. The
            // divisor is at least 1 here because slots are below six. For a fresh train 1: (220 -
            // 100) / 6 = +20.
            TXT_SPEED_INCREASE.text = "+" + (int)((PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_SPEED_MAX") -
                        PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_SPEED")) / (TOTAL_UPGRADE_SLOT - PlayerPrefs.GetFloat("TRAIN_" + TRAIN_INDEX + "_SPEED_SLOT")));

        }
        if (PlayerPrefs.GetFloat(Brake) >= TOTAL_UPGRADE_SLOT)
        {
            Upgrade_BT[1].interactable = false;
            BUY_TXT_Value[1].text = string.Empty;
            BUY_TXT_Value[1].gameObject.SetActive(false);
            TXT_BRAKE_INCREASE.gameObject.SetActive(false);
        }
        else
        {
            Upgrade_BT[1].interactable = true;
            BUY_TXT_Value[1].gameObject.SetActive(true);
            TXT_BRAKE_INCREASE.gameObject.SetActive(true);
            // For a fresh train 1: (15 - 5) / 6 truncates to +1.
            TXT_BRAKE_INCREASE.text = "+" + (int)((PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_BRAKE_MAX") -
                        PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_BRAKE")) / (TOTAL_UPGRADE_SLOT - PlayerPrefs.GetFloat("TRAIN_" + TRAIN_INDEX + "_BRAKE_SLOT")));
        }
        if (PlayerPrefs.GetFloat(Control) >= TOTAL_UPGRADE_SLOT)
        {
            Upgrade_BT[2].interactable = false;
            BUY_TXT_Value[2].text = string.Empty;
            BUY_TXT_Value[2].gameObject.SetActive(false);
            TXT_CONTROL_INCREASE.gameObject.SetActive(false);
        }
        else
        {
            Upgrade_BT[2].interactable = true;
            BUY_TXT_Value[2].gameObject.SetActive(true);
            TXT_CONTROL_INCREASE.gameObject.SetActive(true);
            // For a fresh train 1: (12 - 6) / 6 = +1.
            TXT_CONTROL_INCREASE.text = "+" + (int)((PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_CONTROL_MAX") -
                        PlayerPrefs.GetInt("TRAIN_" + TRAIN_INDEX + "_CONTROL")) / (TOTAL_UPGRADE_SLOT - PlayerPrefs.GetFloat("TRAIN_" + TRAIN_INDEX + "_CONTROL_SLOT")));


        }
        // Train prices in XP. Train_Buy_Price is set only here, so the buy handlers charge
        // whatever this frame's TRAIN_INDEX produced. Train 1 costs 0, so its XP check always
        // passes.
        if (TRAIN_INDEX == 1){
            Train_Buy_Price = 0;}
        else if (TRAIN_INDEX == 2){
            Train_Buy_Price = 1500;}
        else if (TRAIN_INDEX == 3){
            Train_Buy_Price = 2200;}
        Train_Buy_TXT.text = "" + string.Empty + Train_Buy_Price + "" + string.Empty;
        Train_Buy_Require_TXT.text = "" + string.Empty + Train_Buy_Price + "" + string.Empty;

        // Engine images are indexed from 0, while trains are numbered from 1.
        Train_Engine.texture = Train_Engine_IMG[TRAIN_INDEX - 1];
        // This call must come after the stat checks. For an unbought train it turns the three
        // upgrade buttons off again, overriding the interactable = true set above. If it ran
        // earlier, unbought trains would show live upgrade buttons.
        Check_BUY_OR_NOT();

        // The free XP buttons, their Scalling effect and their animations are active only while
        // FREECOIN_ENABLE_TIME is zero or unset.
        if (PlayerPrefs.GetFloat("FREECOIN_ENABLE_TIME") <= 0)
        {
            if (FreeXP_BT != null)
            {
                FreeXP_BT.interactable = true;
                FreeXP_BT2.interactable = true;
                Video_IMG.GetComponent<Scalling>().enabled = true;
                Video_IMG2.GetComponent<Scalling>().enabled = true;
                FreeXP_BT.GetComponent<Animation>().enabled = true;
                FreeXP_BT2.GetComponent<Animation>().enabled = true;
            }
        }
        else
        {
            if (FreeXP_BT != null)
            {
                FreeXP_BT.interactable = false;
                FreeXP_BT2.interactable = false;
                Video_IMG.GetComponent<Scalling>().enabled = false;
                Video_IMG2.GetComponent<Scalling>().enabled = false;
                FreeXP_BT.GetComponent<Animation>().enabled = false;
                FreeXP_BT2.GetComponent<Animation>().enabled = false;
            }

        }


    }
    public void LVL_START_BT()
    {
        RouteInfo_Can.SetActive(true);
        
       
        
    }
    /// <summary>
    /// Grants 500 XP at once, then asks the Counter on the SOUND object to disable the offer.
    /// Without that object, the XP is still granted.
    /// </summary>
    public void BT_FreeXP()
    {
        BT_Sound();
        PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") + 500); // Free Points Add
        GameObject BG_GM = GameObject.Find("SOUND");
        if (BG_GM)
        {
            BG_GM.GetComponent<Counter>().FreeCoin_Disable();

        }

    }
    public void BT_Home_SC_Animation()
    {
        HomeScreen_Animation.Play();
    }
    public void BT_Setting_IN_Animation()
    {
        Setting_Ani.Play("ScaleIn_Ani");
    }
    public void BT_Setting_OUT_Animation()
    {
        Setting_Ani.Play("ScaleOut_Ani");
        // The canvas stays active for 0.4 s so the scale-out animation can play before it is
        // hidden.
        StartCoroutine(Setting_Close());
    }
    IEnumerator Setting_Close()
    {
        yield return new WaitForSeconds(0.4f);
        Setting_Canvas.SetActive(false);
    }
    public void BT_Info_IN_Animation()
    {
        Info_Ani.Play("ScaleIn_Ani");
    }
    public void BT_Info_OUT_Animation()
    {
        Info_Ani.Play("ScaleOut_Ani");
        // Uses the same delayed close as the settings panel.
        StartCoroutine(Info_Close());
    }
    IEnumerator Info_Close()
    {
        yield return new WaitForSeconds(0.4f);
        Info_Canvas.SetActive(false);
    }
    /// <summary>
    /// Steps to the next train, stopping at 3. Both arrows are re-enabled first, and only the next
    /// arrow is disabled at the end. The choice is stored as SELECTED_TRAIN, which the next Start
    /// reads.
    /// </summary>
    public void BT_NEXT()
    {
        BT_Sound();
        E_Next_BT.interactable = true;
        E_Prev_BT.interactable = true;
        if (TRAIN_INDEX < 3)
            TRAIN_INDEX++;
        if (TRAIN_INDEX == 3)
        {
            E_Next_BT.interactable = false;
            E_Prev_BT.interactable = true;
        }
        PlayerPrefs.SetInt("SELECTED_TRAIN", TRAIN_INDEX);
    }
    /// <summary>
    /// Mirror of BT_NEXT: stops at train 1, where only the previous arrow is disabled.
    /// </summary>
    public void BT_PREV()
    {
        BT_Sound();
        E_Next_BT.interactable = true;
        E_Prev_BT.interactable = true;


        if (TRAIN_INDEX > 1)
            TRAIN_INDEX--;
        if (TRAIN_INDEX == 1)
        {
            E_Next_BT.interactable = true;
            E_Prev_BT.interactable = false;
        }

        PlayerPrefs.SetInt("SELECTED_TRAIN", TRAIN_INDEX);
    }
    /// <summary>
    /// Opens the confirmation canvas only for an unbought train the player can afford. Every other
    /// case, including an owned train, goes to the not-enough-XP branch.
    /// </summary>
    public void BT_Train_Buy()
    {
        BT_Sound();
        
        string Speed = "TRAIN_" + TRAIN_INDEX + "_BUY";
        if (PlayerPrefs.GetInt(Speed) == 0 && PlayerPrefs.GetInt("TOTAL_XP") >= Train_Buy_Price)
        {
            Buy_Canvas.SetActive(true);
            
        }
        else
        {
            XP_NOT_Enough();
        }

    }
    /// <summary>
    /// Repeats the buy checks because XP or ownership may have changed since the canvas opened. On
    /// success it deducts the price, sets TRAIN_n_BUY to 1 and unlocks the screen at once. For
    /// example, 1800 XP spent on train 2 leaves 300.
    /// </summary>
    public void BT_Train_Buy_Claim()
    {
        string Speed = "TRAIN_" + TRAIN_INDEX + "_BUY";
        if (PlayerPrefs.GetInt(Speed) == 0 && PlayerPrefs.GetInt("TOTAL_XP") >= Train_Buy_Price)
        {
            PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") - Train_Buy_Price);
            PlayerPrefs.SetInt(Speed, 1);
            Next_BT.interactable = true;
            Train_Lock_Obj.SetActive(false);
            BT_BuySound();
            Buy_Canvas.SetActive(false);

        }
       
       
    }
    /// <summary>
    /// Reads the train's _BUY flag, where 1 means owned. A locked train shows the lock, disables
    /// Next and its arrow motion, and disables the three upgrade buttons.
    /// </summary>
    void Check_BUY_OR_NOT()
    {
        string Speed = "TRAIN_" + TRAIN_INDEX + "_BUY";
        if (PlayerPrefs.GetInt(Speed) == 1)
        {
            Train_Lock_Obj.SetActive(false);
            Next_BT.interactable = true;
            Next_BT_Arrow.GetComponent<MoveObject>().enabled = true;
        }
        else
        {
            Train_Lock_Obj.SetActive(true);
            Next_BT.interactable = false;
            Upgrade_BT[0].interactable = false;
            Upgrade_BT[1].interactable = false;
            Upgrade_BT[2].interactable = false;
            Next_BT_Arrow.GetComponent<MoveObject>().enabled = false;
        }
    }
    /// <summary>
    /// Charges the Speed_Val that Update computed. The remaining gap to the cap is spread over the
    /// remaining slots with integer division, so the sixth purchase divides by 1 and lands exactly
    /// on the cap. When all slots are full, nothing happens, not even the not-enough-XP message.
    /// </summary>
    public void BT_Upgrade_Speed()
    {
        BT_Sound();
        string Speed = "TRAIN_" + TRAIN_INDEX + "_SPEED", Speed_MAX = "TRAIN_" + TRAIN_INDEX + "_SPEED_MAX",
        Speed_Slot = "TRAIN_" + TRAIN_INDEX + "_SPEED_SLOT";
        if (PlayerPrefs.GetInt("TOTAL_XP") >= Speed_Val && PlayerPrefs.GetFloat(Speed_Slot) < TOTAL_UPGRADE_SLOT)
        {
            PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") - (int)Speed_Val);
            // The gain uses the slot count from before the increment on the next line. Swapping
            // the two lines would divide by one slot fewer, and by zero at slot 5.
            PlayerPrefs.SetInt(Speed, PlayerPrefs.GetInt(Speed) + (int)(PlayerPrefs.GetInt(Speed_MAX) - PlayerPrefs.GetInt(Speed)) / (int)(TOTAL_UPGRADE_SLOT - PlayerPrefs.GetFloat(Speed_Slot)));
            PlayerPrefs.SetFloat(Speed_Slot, PlayerPrefs.GetFloat(Speed_Slot) + 1);
            Debug.Log("Speed...TRAIN.." + TRAIN_INDEX + "..." + PlayerPrefs.GetInt(Speed));
            BT_BuySound();
        }
        else if (PlayerPrefs.GetFloat(Speed_Slot) < TOTAL_UPGRADE_SLOT)
        {
            XP_NOT_Enough();
        }

    }
    public void BT_Upgrade_Brake()
    {
        BT_Sound();
        string Brake = "TRAIN_" + TRAIN_INDEX + "_BRAKE", Brake_MAX = "TRAIN_" + TRAIN_INDEX + "_BRAKE_MAX",
        Brake_Slot = "TRAIN_" + TRAIN_INDEX + "_BRAKE_SLOT";
        if (PlayerPrefs.GetInt("TOTAL_XP") >= Brake_Val && PlayerPrefs.GetFloat(Brake_Slot) < TOTAL_UPGRADE_SLOT)
        {
            PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") - (int)Brake_Val);
            // Train 1's brake goes from 5 to 15 in gains of 1, 1, 2, 2, 2 and 2 over slots 0 to 5
            // (10/6, 9/5, 8/4, 6/3, 4/2, 2/1).
            PlayerPrefs.SetInt(Brake, PlayerPrefs.GetInt(Brake) + (int)(PlayerPrefs.GetInt(Brake_MAX) - PlayerPrefs.GetInt(Brake)) / (int)(TOTAL_UPGRADE_SLOT - PlayerPrefs.GetFloat(Brake_Slot)));
            PlayerPrefs.SetFloat(Brake_Slot, PlayerPrefs.GetFloat(Brake_Slot) + 1);
            Debug.Log("Break...TRAIN.." + TRAIN_INDEX + "..." + PlayerPrefs.GetInt(Brake));
            BT_BuySound();
        }
        else if (PlayerPrefs.GetFloat(Brake_Slot) < TOTAL_UPGRADE_SLOT)
        {
            XP_NOT_Enough();
        }

    }
    /// <summary>
    /// Same scheme as speed. Train 1's control goes from 6 to 7 on the first purchase ((12 - 6) / 6
    /// = 1).
    /// </summary>
    public void BT_Upgrade_Control()
    {
        BT_Sound();
        string Control = "TRAIN_" + TRAIN_INDEX + "_CONTROL", Control_MAX = "TRAIN_" + TRAIN_INDEX + "_CONTROL_MAX",
        Control_Slot = "TRAIN_" + TRAIN_INDEX + "_CONTROL_SLOT";
        if (PlayerPrefs.GetInt("TOTAL_XP") >= Control_Val && PlayerPrefs.GetFloat(Control_Slot) < TOTAL_UPGRADE_SLOT)
        {
            PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") - (int)Control_Val);
            PlayerPrefs.SetInt(Control, PlayerPrefs.GetInt(Control) + (int)(PlayerPrefs.GetInt(Control_MAX) - PlayerPrefs.GetInt(Control)) / (int)(TOTAL_UPGRADE_SLOT - PlayerPrefs.GetFloat(Control_Slot)));
            PlayerPrefs.SetFloat(Control_Slot, PlayerPrefs.GetFloat(Control_Slot) + 1);
            Debug.Log("Control....TRAIN.." + TRAIN_INDEX + "..." + PlayerPrefs.GetInt(Control));
            BT_BuySound();
        }
        else if (PlayerPrefs.GetFloat(Control_Slot) < TOTAL_UPGRADE_SLOT)
        {
            XP_NOT_Enough();
        }

    }
    /// <summary>
    /// Entry to the current level costs 100 XP once. If LEVEL_n_FREE_ENTRY is unset, the
    /// confirmation canvas opens, or the not-enough messages show. Once the flag is 1, the Loading
    /// scene loads directly.
    /// </summary>
    public void BT_LVL_Require_XP()
    {
       
        int Level_Get = GameManager.levelNo;
        string Level_Denote_Getvalues = "LEVEL_" + Level_Get + "_FREE_ENTRY";
        if (PlayerPrefs.GetInt(Level_Denote_Getvalues) == 0)
        {
            if (PlayerPrefs.GetInt("TOTAL_XP") >= 100)
            {
                LVL_Require_XP_Canvas.SetActive(true);

            }
            else
            {
                XP_NOT_Enough();
                GameObject BG_GM = GameObject.Find("SOUND");
                if (BG_GM)
                {
                    BG_GM.GetComponent<Sound_Manager>().Not_Enough_Can.SetActive(true);
                }

            }
        }
        else
        {
            Application.LoadLevel("Loading");

        }
        

    }
    /// <summary>
    /// Deducts 100 XP and sets the level's entry flag but loads nothing. A later BT_LVL_Require_XP
    /// call sees the flag and loads the Loading scene.
    /// </summary>
    public void BT_LVL_Require_XP_Claim()
    {
        if (PlayerPrefs.GetInt("TOTAL_XP") >= 100)
        {
            PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") - 100);
            int Level_Get = GameManager.levelNo;
            string Level_Denote_Getvalues = "LEVEL_" + Level_Get + "_FREE_ENTRY";
            PlayerPrefs.SetInt(Level_Denote_Getvalues, 1);

        }

    }
    public void Reset_Upgrade()
    {
    }
    /// <summary>
    /// The sound helpers look up SOUND on each call and stay silent when it is absent.
    /// </summary>
    void BT_Sound()
    {
        GameObject BG_GM = GameObject.Find("SOUND");
        if (BG_GM)
        {
            BG_GM.GetComponent<Sound_Manager>().BT_CLICK_Sound();
        }
    }
    void BT_BuySound()
    {
        GameObject BG_GM = GameObject.Find("SOUND");
        if (BG_GM)
        {
            BG_GM.GetComponent<Sound_Manager>().BT_BUY_CLICK_Sound();
        }
    }
    /// <summary>
    /// Plays both XP animations and shows the not-enough canvas. Without SOUND only the sound is
    /// skipped, not the visuals.
    /// </summary>
    void XP_NOT_Enough()
    {

        XP_Animation.Play();
        XP_Animation2.Play();

        NotEnough_XP_can.SetActive(true);
        GameObject BG_GM = GameObject.Find("SOUND");
        if (BG_GM)
        {
            BG_GM.GetComponent<Sound_Manager>().BT_XP_NOT_Sound();

        }

    }
    void BT_Alert_Sound()
    {
    }

}
