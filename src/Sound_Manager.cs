/*
 * Keeps one audio hub alive across scenes, with a play or stop method per sound. Most play methods
 * are gated by the SoundOnOff pref, where 0 means on. It also runs an XP-cost dialog:
 * BT_XP_Require_For_LVL_OPEN picks between the claim canvas and the not-enough canvas.
 * BT_XP_Require_Claim then spends LAST_FUEL_VALUE from TOTAL_XP and loads the Loading scene.
 */
using UnityEngine;

public class Sound_Manager : MonoBehaviour {

    public static Sound_Manager instance;


    public AudioSource BT_Sound, BT_Sound_2, BT_Buy_Sound, Unlock_LVL_Sound, Loading_Sound,Reward_Sound, Not_Enough_XP_Sound, LVL_Complete,Rain_Sound,Station_Sou;
    public AudioSource Playarea_BG,SliderDrag_S;
    public GameObject LVL_Require_XP_Canvas,Not_Enough_Can;
    void Awake()
    {
        // The first instance survives scene loads; any later copy destroys itself, so the
        // original's AudioSources stay in use.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void Game_PlaySound_Start()
	{
        // Background music follows MusicOnOff, not SoundOnOff, and is set to volume 0.2 after Play
        // starts.
        if(PlayerPrefs.GetInt("MusicOnOff")==0) {
            Playarea_BG.Play();
            Playarea_BG.volume = 0.2f;
        }
	}

	public void Game_PlaySound_Stop()
	{
		Playarea_BG.Stop();
	}





    public void BT_CLICK_Sound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            BT_Sound.Play();
        }
    }
    public void Alert_Open_Sound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            BT_Sound_2.Play();
        }
    }


    public void BT_BUY_CLICK_Sound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            BT_Buy_Sound.Play();
        }
    }

    public void BT_Unlock_LVL_Sound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            Unlock_LVL_Sound.Play();
        }
    }

	public void Loading_SC_Sound()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			Loading_Sound.Play ();
		}
	}

	public void Loading_SC_Sound_Stop()
	{
		// Unlike the other stop methods, stopping here is gated by the same setting as playing.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			Loading_Sound.Stop ();
		}
	}
    public void  Rain_Sound_Start()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            Rain_Sound.Play();
        }
    }
    /// <summary>
    /// Not gated, so the rain can be stopped even after sound has been switched off.
    /// </summary>
    public void Rain_Sound_Stop()
    {
        Rain_Sound.Stop();
    }
    public void Station_Sound_Start()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            Station_Sou.Play();
        }
    }
    public void Station_Sound_Stop()
    {
        Station_Sou.Stop();
    }


    public void SliderDrag_Sound()
    {
        // The isPlaying check keeps repeated drag calls from restarting the clip.
        if (PlayerPrefs.GetInt ("SoundOnOff") == 0&&!SliderDrag_S.isPlaying) {
            SliderDrag_S.Play();
			}
    }

    public void BT_GetReward_Sound()
    {
        if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
            Reward_Sound.Play();
        }
    }
    public void BT_XP_NOT_Sound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            Not_Enough_XP_Sound.Play();
        }
    }

    public void LVL_Complete_Sound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            LVL_Complete.Play();
        }
    }

    public void GameOver_Sound()
    {
    }

    public void BT_XP_Require_For_LVL_OPEN()
    {
        BT_CLICK_Sound();
        // This only opens a dialog; XP is spent later in BT_XP_Require_Claim, which repeats the
        // same comparison.
        if (PlayerPrefs.GetInt("TOTAL_XP") >= PlayerPrefs.GetInt("LAST_FUEL_VALUE"))
        {
            LVL_Require_XP_Canvas.SetActive(true);
        }
        else
        {
            Not_Enough_Can.SetActive(true);
        }
    }

    public void NOT_XP_DIALOG_OPEN()
    {
        BT_CLICK_Sound();
        Not_Enough_Can.SetActive(true);
    }
    public void BT_FreeXP()
    {
        BT_CLICK_Sound();
        Not_Enough_Can.SetActive(false);
    }

    public void BT_XP_Require_Claim()
    {
        BT_CLICK_Sound();
        LVL_Require_XP_Canvas.SetActive(false);
        if (PlayerPrefs.GetInt("TOTAL_XP") >= PlayerPrefs.GetInt("LAST_FUEL_VALUE"))
        {
            // With TOTAL_XP 500 and LAST_FUEL_VALUE 300, TOTAL_XP becomes 200 and
            // ROUTE_COMP_OR_NOT_CHK is set to 1 before loading.
            PlayerPrefs.SetInt("TOTAL_XP", PlayerPrefs.GetInt("TOTAL_XP") - PlayerPrefs.GetInt("LAST_FUEL_VALUE"));
            PlayerPrefs.SetInt("ROUTE_COMP_OR_NOT_CHK", 1);
            Application.LoadLevel("Loading");
        }
    }
}
