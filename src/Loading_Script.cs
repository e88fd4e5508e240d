/*
 * Runs a timed loading screen. Start resets game state, shows one of four random tips, switches
 * the sounds, and begins an async scene load with activation held back. Two coroutines restart
 * themselves: one raises a fake percentage and the other cycles a signal icon. Update only copies
 * counter into the text and the fill bar, and the target scene activates once LoadNewScene has
 * counted to 99.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading_Script : MonoBehaviour {

	AsyncOperation async;
    public Image Fill_Bar;
    /// <summary>
    /// Fake progress from 0 to 99, raised by one per LoadNewScene step and never read from
    /// async.progress.
    /// </summary>
    float counter = 0;
    public Text Count_TXT;
    public RawImage Signal_Raw;
    public Texture[] Signal_Img;
    int sig_index ;
    public Text Tips_TXT;

	// Use this for initialization
	void Start () {
        // Restoring normal time makes the WaitForSeconds coroutines below run even if the previous
        // scene left time paused.
        Time.timeScale = 1;
        sig_index = 0;
        StartCoroutine(signalAnimation_delay()); 


        GameObject SOUND = GameObject.Find("SOUND");

        if (SOUND)
        {
            SOUND.GetComponent<Sound_Manager>().Rain_Sound_Stop();
            SOUND.GetComponent<Sound_Manager>().Loading_SC_Sound();
            SOUND.GetComponent<Sound_Manager>().Game_PlaySound_Stop();
        }

        // Random.Range with int bounds excludes the max, so iiii is 0 to 3 and each of the four
        // tips can appear.
        int iiii = Random.Range(0, 4);
        if(iiii==0)
        {
            Tips_TXT.text = "blow horn at signal or direction and get 200 coins instant";
        }else if(iiii==1)
        {
            Tips_TXT.text = "focus your eyes on speed limit and increase accuracy";
        }
        else if(iiii == 2)
        {
            Tips_TXT.text = "maintain your acuuracy above 90 and get more coins";
        }
        else 
        {
            Tips_TXT.text = "turn on wiper in rain and get 200 coins instant";
        }

        // HOME_BTN_CLICK is cleared once used, while NEXT_LVL_CLICK is left as stored; only
        // levelNo 0 to 11 map to a level scene.
        if (PlayerPrefs.GetInt("NEXT_LVL_CLICK") == 1)
        {
            async = Application.LoadLevelAsync("HomeScene");
        }else  if (PlayerPrefs.GetInt("HOME_BTN_CLICK") == 1)
        {
            PlayerPrefs.SetInt("HOME_BTN_CLICK", 0);
            async = Application.LoadLevelAsync("HomeScene");
        }
        else if (GameManager.levelNo < 12)
        {
            async = Application.LoadLevelAsync("level" + GameManager.levelNo);
        }
        else
        {
            async = Application.LoadLevelAsync("HomeScene");
        }


		GameManager.speed = 0;
		GameManager.isGameOver = false;
        GameManager.isTrainStop = false;

        StartCoroutine(LoadNewScene());
		// The first coroutine step waits at least a frame, so this false is in place before it can
		// be set true.
		async.allowSceneActivation = false;
		
	}
	
	
	void Update () {	
        Count_TXT.text = "" + counter + " %";
        Fill_Bar.fillAmount = counter / 100;
    }

    IEnumerator LoadNewScene()
    {
        // Each step takes at least one frame, so reaching 99 takes about 99 frames, roughly 1.65 s
        // at 60 fps, however fast the real load is.
        yield return new WaitForSeconds(0.003f);
        counter++;
        if (counter >= 99)
        {        
            async.allowSceneActivation = true;
            StopCoroutine(LoadNewScene());
        }
        else
        {
            StartCoroutine(LoadNewScene());
        }
    }

    IEnumerator signalAnimation_delay()
    {
        yield return new WaitForSeconds(0.3f);
        // Indices cycle 0, 1, 2, 3, so Signal_Img needs at least four textures.
        Signal_Raw.texture = Signal_Img[sig_index];
        if(sig_index < 3)
        {
            sig_index++;
        }
        else
        {
            sig_index = 0;
        }
        StartCoroutine(signalAnimation_delay());
    }

}
