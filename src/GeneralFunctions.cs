/*
 * Runs the gameplay and menu UI for a train-driving game: it routes button names to actions,
 * tracks turn and camera state, and drives emergency braking, level results, rewards and sound or
 * music toggles. Persistent progress lives in PlayerPrefs and shared match state in GameManager's
 * static fields, so scenes talk to each other by setting PlayerPrefs flags before a scene load
 * that Start reads and clears on the next load. Level completion goes scoreCalculation, then
 * unlock and quest counters, then Business_Calculation, then the delayed interstitial and rate
 * dialog. Sound and music toggles flip GameManager settings and swap button sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using EasyMobile;
using UnityEngine.SocialPlatforms;

public class GeneralFunctions : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start rather than Awake, so other scripts see this object here only after its
	/// Start has run.
	/// </summary>
	public static GeneralFunctions instance;
	/// <summary>
	/// Panels are addressed by index: 0 shown by default, 1 opened after an upgrade click, 2
	/// carries Route_Select_Info and is also the game-over panel, 3 level complete, 4 pause, 5 exit
	/// confirmation.
	/// </summary>
	public GameObject[] popupBG;
	public GameObject[] lockLevel;
	public GameObject[] unlockLevel;
	public GameObject[] starLevel;
	/// <summary>
	/// The cameraBtn case cycles through these; Camera_Tunnel_Enter forces index 2, so at least
	/// three cameras are expected whenever the tunnel methods are used.
	/// </summary>
	public Camera[] variousTrainCamera;
	public Text[] detailsTxt;
	[Header ("Sound&Music OnOff")]
	public Sprite[] changeSoundButtons;
	[Header ("Sound&Music OnOff")]
	public Sprite[] levelCompleteStar;
	[Header ("Sound&Music OnOff")]
	public Sprite[] loadingSprite;
	[Header ("Sound&Music OnOff")]
	public Sprite[] lightOnOff;
	public AudioSource hornSound, travelSound, breakSound, trainBlastSound;
	public AudioClip buttonClip;
	public GameObject soundButton;
	public GameObject musicButton;
	public GameObject _ratedialog;
	public GameObject fogLight;
	public Image levelStarImg;
	public Image loadingImg;
	public Image lightImg;
	[HideInInspector]
	public bool isFirstRight,isSecondRight,isFirstLeft,isSecondLeft,isThirdLeft,isThirdRight,isFourthRight;
	/// <summary>
	/// cameraCounter is the camera restored after a tunnel and advanced by cameraBtn; loadIndex is
	/// the next sprite for waitForLoadingScene.
	/// </summary>
	int cameraCounter, loadIndex;
	/// <summary>
	/// isBackBtnPressed blocks the Escape-to-pause check while the exit popup is open; isLightOn is
	/// true while the fog light is off.
	/// </summary>
	bool isBackBtnPressed, isLightOn;

	// Use this for initialization
	void Start ()
	{
		instance = this;
		isBackBtnPressed = false;
		isLightOn = true;
		if (lightImg) {
			lightImg.sprite = lightOnOff [0];
		}
		isFirstRight = false;
		isSecondRight = false;
		isFirstLeft = false;
		isSecondLeft = false;
		isThirdLeft = false;
		isThirdRight = false;
		isFourthRight = false;
		// Keeps the device screen awake for the whole session.
		Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
		onOffMusicSound ();
		// One-shot flags written before a scene load: NEXT_LVL_CLICK opens the route panel with
		// its unlock animation, Upgrade_SCR_CLICK opens panel 1. Each is reset to 0 at once so a
		// later load shows the default panel again.
		if (PlayerPrefs.GetInt ("NEXT_LVL_CLICK") == 1) {
			PlayerPrefs.SetInt ("NEXT_LVL_CLICK", 0);
			popupBG [0].SetActive (false);
			popupBG [2].SetActive (true);
			popupBG [2].GetComponent<Route_Select_Info> ().Unlock_Animation ();
		} else {
			if (PlayerPrefs.GetInt ("Upgrade_SCR_CLICK") == 1) {
				PlayerPrefs.SetInt ("Upgrade_SCR_CLICK", 0);
				popupBG [0].SetActive (false);
				popupBG [1].SetActive (true);
			}
		}
		GameObject soundmanager = GameObject.Find ("SOUND");
		if (soundmanager) {
			soundmanager.GetComponent<Sound_Manager> ().Loading_SC_Sound_Stop ();
		}
		// Restores the level chosen before the load, then fills GameManager's route data for it.
		GameManager.levelNo = PlayerPrefs.GetInt ("CURRENT_SELECTED_LEVEL");
		nextLeveldetails ();
		AudioListener.volume = 1f;
	}

	/// <summary>
	/// Callback for a local score lookup; it only logs when the leaderboard returned no score.
	/// </summary>
	private void OnLocalUserScoreLoaded (string leaderboardName, IScore score)

	{
		if (score == null) {
			Debug.Log ("You" + "\t" + "don't" + "\t" + "have" + "\t" + "any" + "\t" + "score" + "\t" + "reported" + "\t" + "to" + "\t" + "leaderboard" + "\t" + leaderboardName);
		}
	}

	public void Hide_BannerADS ()
	{
		StartCoroutine (Hide_Banner_Delay ());
	}

	public void Interstitial_ADS_Show ()
	{
		AdManager.ShowInterstitialAd ();
	}

	IEnumerator Hide_Banner_Delay ()
	{
		yield return new WaitForSeconds (0.1f);
	}


	// Update is called once per frame
	void Update ()
	{
		// Checked every frame while Escape is held, so the pause case can run on several frames in
		// a row; it is skipped on the loading, home and train scenes and while the exit popup is
		// open.
		if (Application.loadedLevelName.Equals ("LoadingScene") == false &&
		    Application.loadedLevelName.Equals ("HomeScene") == false &&
		    Application.loadedLevelName.Equals ("TrainScene") == false &&
		    isBackBtnPressed == false &&
		    Input.GetKey (KeyCode.Escape)) {
			buttonClicked ("pauseBtn");
		}
	}

	public void gameExit (bool isFlag)
	{
		// Declining only hides the exit popup; either way the back-button guard is cleared so
		// Escape can pause again.
		if (isFlag) {
			Application.Quit ();
		} else if (isFlag == false) {
			popupBG [5].SetActive (false);
		}
		isBackBtnPressed = false;
	}

	/// <summary>
	/// All entries are locked and starless first, then the first min(unlocked count, 9) are opened.
	/// Example: getLevelUnlocked() returns 4, so indices 0 to 3 lose the lock and show the unlocked
	/// object and stars. unlockLevel needs at least that many entries.
	/// </summary>
	void setLockUnlockButtons ()
	{
		for (int i = 0; i < lockLevel.Length; i++) {
			lockLevel [i].SetActive (true);
		}
		for (int i = 0; i < starLevel.Length; i++) {
			starLevel [i].SetActive (false);
		}
		for (int i = 0; i < GameManager.getLevelUnlocked () && i < 9; i++) {
			lockLevel [i].SetActive (false);
			unlockLevel [i].SetActive (true);
			starLevel [i].SetActive (true);
		}
		detailsOfLevels ();
	}

	/// <summary>
	/// Single entry point for UI buttons, keyed by the button name string; an unknown name does
	/// nothing.
	/// </summary>
	public void buttonClicked (string name)
	{
		switch (name) {
		case "homeBtn":
			// Time.timeScale may still be 0 from the pause case, so it is restored before leaving
			// the scene.
			Time.timeScale = 1;
			PlayerPrefs.SetInt ("HOME_BTN_CLICK", 1);
			Application.LoadLevel ("Loading");
			break;
		case "hornBtn":
			if (GameManager.isSoundOnOff () && hornSound) {
				hornSound.Play ();
			}
			break;
		case "playBtn":
			loadingSceneLoaded ();
			break;
		case "retryBtn":
			GameObject soundmanager;
			soundmanager = GameObject.Find ("SOUND");
			if (soundmanager) {
				soundmanager.GetComponent<Sound_Manager> ().BT_XP_Require_For_LVL_OPEN ();
			}
			break;
		case "pauseBtn":
			// Pausing stops scaled time and mutes every AudioListener; resumeBtn restores both
			// values.
			Time.timeScale = 0;
			AudioListener.volume = 0f;
			Interstitial_ADS_Show ();
			popupBG [4].SetActive (true);
			break;
		case "resumeBtn":
			Time.timeScale = 1;
			AudioListener.volume = 1f;
			popupBG [4].SetActive (false);
			break;
		case "lightBtn":
			// Swaps the light button sprite and toggles the fog light. isLightOn starts true with
			// sprite 0 and the fog light off, so the first press shows sprite 1 and enables the
			// fog light.
			if (isLightOn==true) {
				lightImg.sprite = lightOnOff [1];
				fogLight.SetActive (true);
				isLightOn = false;
			}else if(isLightOn==false) {
				lightImg.sprite = lightOnOff [0];
				fogLight.SetActive (false);
				isLightOn = true;
			}
			break;
		case "RBtn":
			// Right turns are taken in sequence: a later turn counts only if its junction flag is
			// set and the previous right turn is already recorded in GameManager. One press
			// records at most one turn, the earliest that qualifies, and also saves it to
			// PlayerPrefs.
			if (isFirstRight) {
				GameManager.isFirstRightTurn = true;
				isFirstRight = false;
				PlayerPrefs.SetInt ("FIRST_RT",1);
			} else if (isSecondRight && GameManager.isFirstRightTurn) {
				GameManager.isSecondRightTurn = true;
				isSecondRight = false;
				PlayerPrefs.SetInt ("SECOND_RT",1);
			} else if (isThirdRight && GameManager.isSecondRightTurn) {
				GameManager.isThridRightTurn = true;
				isThirdRight = false;
				PlayerPrefs.SetInt ("THIRD_RT",1);
			} else if (isFourthRight && GameManager.isThridRightTurn) {
				GameManager.isFourthRightTurn = true;
				isFourthRight = false;
				PlayerPrefs.SetInt ("FORTH_RT",1);
			}
			break;
		case "LBtn":
			// Same chain as RBtn for up to three left turns, each gated on the one before it.
			if (isFirstLeft) {
				GameManager.isFirstLeftTurn = true;
				isFirstLeft = false;
				PlayerPrefs.SetInt ("FIRST_LT",1);
			} else if (GameManager.isFirstLeftTurn && isSecondLeft) {
				GameManager.isSecondLeftTurn = true;
				isSecondLeft = false;
				PlayerPrefs.SetInt ("SECOND_LT",1);
			} else if (isThirdLeft && GameManager.isSecondLeftTurn) {
				GameManager.isThirdLeftTurn = true;
				isThirdLeft = false;
				PlayerPrefs.SetInt ("THIRD_LT",1);
			}
			break;
		case "cameraBtn":
			// Advances to the next camera and wraps to 0. With three cameras the counter runs 0,
			// 1, 2, 0; only the chosen one stays enabled.
			for (int i = 0; i < variousTrainCamera.Length; i++) {
				variousTrainCamera [i].enabled = false;
			}
			cameraCounter++;
			if (cameraCounter >= variousTrainCamera.Length) {
				cameraCounter = 0;
			}
			variousTrainCamera [cameraCounter].enabled = true;
			break;
		case "BreakClicked":
			if (GameManager.isSoundOnOff () && breakSound) {
				breakSound.Play ();
			}
			// Started by name so BreakRelease can stop it with StopCoroutine using the same
			// string; holding the brake keeps it re-arming itself.
			StartCoroutine ("waitForEmargencyBreak");
			break;
		case "BreakRelease":
			StopCoroutine ("waitForEmargencyBreak");
			break;
		case "exitBtn":
			isBackBtnPressed = true;
			popupBG [5].SetActive (true);
			break;
		case "nextBtn":
			GameManager.isGameOver = false;
			// Advances only when the next level is already unlocked and levelNo is below 11,
			// matching the highest case in nextLeveldetails. Example: levelNo 4 with 5 unlocked
			// becomes 5; with 4 unlocked it stays 4 and the same level reloads.
			if (GameManager.getLevelUnlocked () > GameManager.levelNo && GameManager.levelNo < 11) {
				GameManager.levelNo++;
				PlayerPrefs.SetInt ("CURRENT_SELECTED_LEVEL", GameManager.levelNo);
			}
			GameManager.isTrainStop = false; 
			Application.LoadLevel ("Loading");
			PlayerPrefs.SetInt ("NEXT_LVL_CLICK", 1);
			break;
		case "upgradeBtn":
			Application.LoadLevel ("HomeScene");
			PlayerPrefs.SetInt ("Upgrade_SCR_CLICK", 1);
			break;
		case "rateUsBtn":
			Application.OpenURL (GameManager.gameURL);
			break;
		case "shareBtn":
			break;
		}
	}

	/// <summary>
	/// Each step lowers GameManager.speed, lowers the UI slider, waits 0.6 s, then starts itself
	/// again by name. Above 20 it subtracts the selected train's TRAIN_n_BRAKE value (slider -10
	/// when that value is below 10, else -20); above 10 it subtracts 10; from 2 up it subtracts 2.
	/// Example with brake 8 from speed 50: 42, 34, 26, 18, then 8, then 6, 4, 2, 0, where it stops.
	/// </summary>
	IEnumerator waitForEmargencyBreak ()
	{
		int INDEX = PlayerPrefs.GetInt ("SELECTED_TRAIN");
		string tempKey = "TRAIN_" + INDEX + "_BRAKE";
		if (GameManager.speed > 20) {
			GameManager.speed -= PlayerPrefs.GetInt (tempKey);
			if (PlayerPrefs.GetInt (tempKey) < 10) {
				GamePlayManager.instance.speedUpSlider.value -= 10;
			} else {
				GamePlayManager.instance.speedUpSlider.value -= 20;
			}
			yield return new WaitForSeconds (0.6f);
			StartCoroutine ("waitForEmargencyBreak");
		} else if (GameManager.speed > 10) {
			GameManager.speed -= 10;
			GamePlayManager.instance.speedUpSlider.value -= 10;
			yield return new WaitForSeconds (0.6f);
			StartCoroutine ("waitForEmargencyBreak");
		} else if (GameManager.speed >= 2) {
			GameManager.speed -= 2;
			GamePlayManager.instance.speedUpSlider.value -= 10;
			yield return new WaitForSeconds (0.6f);
			StartCoroutine ("waitForEmargencyBreak");
		}
	}

	/// <summary>
	/// Forces the camera at index 2 and disables the camera button so the player cannot switch away
	/// inside the tunnel.
	/// </summary>
	public void Camera_Tunnel_Enter ()
	{
		for (int i = 0; i < variousTrainCamera.Length; i++) {
			variousTrainCamera [i].enabled = false;
		}
		variousTrainCamera [2].enabled = true;
		GameObject Camera_Button;
		Camera_Button = GameObject.Find ("CameraBtn");
		if (Camera_Button) {
			Camera_Button.GetComponent<Button> ().interactable = false;
		}
	}

	/// <summary>
	/// Brings back the camera chosen before the tunnel, since cameraBtn does not change
	/// cameraCounter while its button is disabled.
	/// </summary>
	public void Camera_Tunnel_Exit ()
	{
		for (int i = 0; i < variousTrainCamera.Length; i++) {
			variousTrainCamera [i].enabled = false;
		}
		variousTrainCamera [cameraCounter].enabled = true;
		GameObject Camera_Button;
		Camera_Button = GameObject.Find ("CameraBtn");
		if (Camera_Button) {
			Camera_Button.GetComponent<Button> ().interactable = true;
		}
	}

	/// <summary>
	/// Clears pause time scale and train speed before the scene change so the next scene does not
	/// start frozen or moving.
	/// </summary>
	void loadingSceneLoaded ()
	{
		if (MusicPlayer.instance) {
			MusicPlayer.instance.loadingSceneMusic ();
		}
		Time.timeScale = 1;
		GameManager.speed = 0;
		StartCoroutine ("waitForLavelLoading");
	}

	/// <summary>
	/// Cycles loadingImg through loadingSprite every 0.25 s, wrapping loadIndex to 0, and
	/// reschedules itself by name.
	/// </summary>
	IEnumerator waitForLoadingScene ()
	{
		yield return new WaitForSeconds (0.25f);
		loadingImg.sprite = loadingSprite [loadIndex];
		loadIndex++;
		if (loadIndex >= loadingSprite.Length) {
			loadIndex = 0;
		}
		StartCoroutine ("waitForLoadingScene");
	}

	IEnumerator waitForLavelLoading ()
	{
		yield return new WaitForSeconds (0f);
		Application.LoadLevel ("Loading");
	}

	/// <summary>
	/// Stores the chosen level in PlayerPrefs so Start can restore it after a scene load.
	/// </summary>
	public void levelSelect (int no)
	{
		GameManager.levelNo = no; 
		PlayerPrefs.SetInt ("CURRENT_SELECTED_LEVEL", GameManager.levelNo);
		nextLeveldetails ();
	}

	/// <summary>
	/// Labels only levels 0 to 9; for any other levelNo the text keeps its previous value. Always
	/// ends by refreshing the route data.
	/// </summary>
	void detailsOfLevels ()
	{
		if (GameManager.levelNo == 0) {
			detailsTxt [0].text = "JOURNEY-1";
		} else if (GameManager.levelNo == 1) {
			detailsTxt [0].text = "JOURNEY-2";
		} else if (GameManager.levelNo == 2) {
			detailsTxt [0].text = "JOURNEY-3";
		} else if (GameManager.levelNo == 3) {
			detailsTxt [0].text = "JOURNEY-4";
		} else if (GameManager.levelNo == 4) { 
			detailsTxt [0].text = "JOURNEY-5";
		} else if (GameManager.levelNo == 5) {
			detailsTxt [0].text = "JOURNEY-6";
		} else if (GameManager.levelNo == 6) {
			detailsTxt [0].text = "JOURNEY-7";
		} else if (GameManager.levelNo == 7) {
			detailsTxt [0].text = "JOURNEY-8";
		} else if (GameManager.levelNo == 8) {
			detailsTxt [0].text = "JOURNEY-9";
		} else if (GameManager.levelNo == 9) {
			detailsTxt [0].text = "JOURNEY-10";
		}
		nextLeveldetails ();
	}

	/// <summary>
	/// Fixed table of route data for levelNo 0 to 11: station names, display time and station,
	/// signal and horn or wiper totals. Any other value leaves GameManager's fields unchanged from
	/// the last level.
	/// </summary>
	void nextLeveldetails ()
	{
		if (GameManager.levelNo == 0) {
			GameManager.fromStationName = "Mumbai";
			GameManager.toStationName = "Surat";
			GameManager.totalTimeDisplay = "00:40";
			GameManager.totalStartion = 2;
			GameManager.totalSignal = 0;
			GameManager.totalHorn_Wiper = 2;
		} else if (GameManager.levelNo == 1) {
			GameManager.fromStationName = "Surat";
			GameManager.toStationName = "Ahmedabad";
			GameManager.totalTimeDisplay = "01:30";
			GameManager.totalStartion = 3;
			GameManager.totalSignal = 1;
			GameManager.totalHorn_Wiper = 5;
		} else if (GameManager.levelNo == 2) {
			GameManager.fromStationName = "Ahmedabad";
			GameManager.toStationName = "Mumbai";
			GameManager.totalTimeDisplay = "05:30";
			GameManager.totalStartion = 4;
			GameManager.totalSignal = 0;
			GameManager.totalHorn_Wiper = 7;
		} else if (GameManager.levelNo == 3) {
			GameManager.fromStationName = "Pune";
			GameManager.toStationName = "Bhusaval";
			GameManager.totalTimeDisplay = "04:50";
			GameManager.totalStartion = 3;
			GameManager.totalSignal = 1;
			GameManager.totalHorn_Wiper = 5;
		} else if (GameManager.levelNo == 4) {
			GameManager.fromStationName = "Bhusaval";
			GameManager.toStationName = "Howrah";
			GameManager.totalTimeDisplay = "04:40";
			GameManager.totalStartion = 4;
			GameManager.totalSignal = 2;
			GameManager.totalHorn_Wiper = 8;
		} else if (GameManager.levelNo == 5) {
			GameManager.fromStationName = "Howrah";
			GameManager.toStationName = "Pune";
			GameManager.totalTimeDisplay = "05:28";
			GameManager.totalStartion = 6;
			GameManager.totalSignal = 3;
			GameManager.totalHorn_Wiper = 9;
		} else if (GameManager.levelNo == 6) {
			GameManager.fromStationName = "Delhi";
			GameManager.toStationName = "Ahmedabad";
			GameManager.totalTimeDisplay = "05:58";
			GameManager.totalStartion = 3;
			GameManager.totalSignal = 1;
			GameManager.totalHorn_Wiper = 5;
		} else if (GameManager.levelNo == 7) {
			GameManager.fromStationName = "Ahmedabad";
			GameManager.toStationName = "Mumbai";
			GameManager.totalTimeDisplay = "05:37";
			GameManager.totalStartion = 4;
			GameManager.totalSignal = 2;
			GameManager.totalHorn_Wiper = 7;
		} else if (GameManager.levelNo == 8) {
			GameManager.fromStationName = "Mumbai";
			GameManager.toStationName = "Delhi";
			GameManager.totalTimeDisplay = "06:26";
			GameManager.totalStartion = 6;
			GameManager.totalSignal = 2;
			GameManager.totalHorn_Wiper = 8;
		} else if (GameManager.levelNo == 9) {
			GameManager.fromStationName = "Chennai";
			GameManager.toStationName = "Nagpur";
			GameManager.totalTimeDisplay = "07:10";
			GameManager.totalStartion = 3;
			GameManager.totalSignal = 1;
			GameManager.totalHorn_Wiper = 6;
		} else if (GameManager.levelNo == 10) {
			GameManager.fromStationName = "Nagpur";
			GameManager.toStationName = "Nizamuddin";
			GameManager.totalTimeDisplay = "05:37";
			GameManager.totalStartion = 4;
			GameManager.totalSignal = 2;
			GameManager.totalHorn_Wiper = 8;
		} else if (GameManager.levelNo == 11) {
			GameManager.fromStationName = "Nizamuddin";
			GameManager.toStationName = "Chennai";
			GameManager.totalTimeDisplay = "06:26";
			GameManager.totalStartion = 6;
			GameManager.totalSignal = 3;
			GameManager.totalHorn_Wiper = 11;
		}
	}

	/// <summary>
	/// On a failed run this clears the first-turn flags and the saved resume keys, shows panel 2,
	/// and credits LAST_FUEL_VALUE plus horn and wiper earnings to TOTAL_XP without the accuracy
	/// bonus used on completion.
	/// </summary>
	public void gameOver ()
	{
		GameManager.isFirstRightTurn = false;
		GameManager.isFirstLeftTurn = false;
		GameManager.isGameOver = true;
		popupBG [2].SetActive (true);
		PlayerPrefs.SetInt ("SAVE_LAST_STOP", 0);
		PlayerPrefs.SetInt ("TRAIN_REPAIR", 0);
		PlayerPrefs.SetInt ("ROUTE_COMP_OR_NOT_CHK", 0);
		GameManager.Lvl_Acc_Earn = PlayerPrefs.GetInt ("LAST_FUEL_VALUE");
		GameManager.Lvl_Total_Earning = GameManager.Lvl_Acc_Earn + GameManager.Lvl_Horn_Earn + GameManager.Lvl_Wiper_Earn;
		PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") + GameManager.Lvl_Total_Earning);
		StartCoroutine (Int_ADS_Delay ());
	}

	public void Showleaderbord ()
	{
		GameServiceManager.ShowLeaderboardUI ();
	}

	public void ShowAchievement ()
	{
		GameServiceManager.ShowAchievementsUI ();
	}

	/// <summary>
	/// Order matters: star totals are summed first, then progress and quest keys are written, then
	/// earnings are applied, then the ad and rate dialog are scheduled.
	/// </summary>
	public void levelCompleted ()
	{
		scoreCalculation ();
		GameManager.isGameOver = true;
		popupBG [3].SetActive (true);
		GameObject sound;
		sound = GameObject.Find ("SOUND");
		if (sound) {
			sound.GetComponent<Sound_Manager> ().LVL_Complete_Sound ();
		}
		int pre_opne = GameManager.levelNo + 1;
		string BT_PS_KEY = "LVL_" + pre_opne + "_NeedStar";
		// LVL_COMPLETE holds the highest completed level index and only grows.
		if (GameManager.levelNo >= PlayerPrefs.GetInt ("LVL_COMPLETE")) {
			PlayerPrefs.SetInt ("LVL_COMPLETE", GameManager.levelNo);
		}
		// Unlocks one more level when the highest completed level has reached the unlocked count,
		// capped below 11. Example: 3 unlocked and level 3 completed gives 4 unlocked. The
		// route-complete quest counter for trains 1 to 4 rises only when this unlock happens.
		if (PlayerPrefs.GetInt ("LVL_COMPLETE") >= GameManager.getLevelUnlocked () && GameManager.getLevelUnlocked () < 11) {
			GameManager.setLevelUnlocked (GameManager.getLevelUnlocked () + 1);
			if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 1) {
				PlayerPrefs.SetInt ("TRAIN_1_Quest_RouteComplete", PlayerPrefs.GetInt ("TRAIN_1_Quest_RouteComplete") + 1);
			} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 2) {
				PlayerPrefs.SetInt ("TRAIN_2_Quest_RouteComplete", PlayerPrefs.GetInt ("TRAIN_2_Quest_RouteComplete") + 1);
			} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 3) {
				PlayerPrefs.SetInt ("TRAIN_3_Quest_RouteComplete", PlayerPrefs.GetInt ("TRAIN_3_Quest_RouteComplete") + 1);
			} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 4) {
				PlayerPrefs.SetInt ("TRAIN_4_Quest_RouteComplete", PlayerPrefs.GetInt ("TRAIN_4_Quest_RouteComplete") + 1);
			}
		}
		// Adds this run's whole distance to the selected train's total; SELECTED_TRAIN values
		// other than 1 to 4 record nothing.
		if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 1) {
			PlayerPrefs.SetInt ("TRAIN_1_Quest_TotalDrive_KM", PlayerPrefs.GetInt ("TRAIN_1_Quest_TotalDrive_KM") + (int)Station_Distance_Count.TOTAL_Dist);
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 2) {
			PlayerPrefs.SetInt ("TRAIN_2_Quest_TotalDrive_KM", PlayerPrefs.GetInt ("TRAIN_2_Quest_TotalDrive_KM") + (int)Station_Distance_Count.TOTAL_Dist);
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 3) {
			PlayerPrefs.SetInt ("TRAIN_3_Quest_TotalDrive_KM", PlayerPrefs.GetInt ("TRAIN_3_Quest_TotalDrive_KM") + (int)Station_Distance_Count.TOTAL_Dist);
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 4) {
			PlayerPrefs.SetInt ("TRAIN_4_Quest_TotalDrive_KM", PlayerPrefs.GetInt ("TRAIN_4_Quest_TotalDrive_KM") + (int)Station_Distance_Count.TOTAL_Dist);
		}
		if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 1) {
			// Overwrites rather than adds: the quest value becomes the train's current coach
			// count.
			PlayerPrefs.SetInt ("TRAIN_1_Quest_Total_Coach", PlayerPrefs.GetInt ("TRAIN_1_COACH"));
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 2) {
			PlayerPrefs.SetInt ("TRAIN_2_Quest_Total_Coach", PlayerPrefs.GetInt ("TRAIN_2_COACH"));
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 3) {
			PlayerPrefs.SetInt ("TRAIN_3_Quest_Total_Coach", PlayerPrefs.GetInt ("TRAIN_3_COACH"));
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 4) {
			PlayerPrefs.SetInt ("TRAIN_4_Quest_Total_Coach", PlayerPrefs.GetInt ("TRAIN_4_COACH"));
		}
		PlayerPrefs.SetInt ("SAVE_LAST_STOP", 0);
		PlayerPrefs.SetInt ("ROUTE_COMP_OR_NOT_CHK", 0);
		Business_Calculation ();
		StartCoroutine (Int_ADS_Delay ());
		StartCoroutine (Ratedialog ());

	}

	/// <summary>
	/// Shows the interstitial one scaled second later.
	/// </summary>
	IEnumerator Int_ADS_Delay ()
	{
		yield return new WaitForSeconds (1f);
		AdManager.ShowInterstitialAd ();
	}

	/// <summary>
	/// After 2 s, and only if a dialog is assigned, it shows while RATE_CLICK is 0 and counts each
	/// showing. The fourth showing pushes the count to 4, which sets RATE_CLICK to 1 so this branch
	/// stops running. The else branch only adds to backclick.
	/// </summary>
	IEnumerator Ratedialog ()
	{
		yield return new WaitForSeconds (2f);
		if (_ratedialog != null) {
			if (PlayerPrefs.GetInt ("backclick") >= 0 && PlayerPrefs.GetInt ("RATE_CLICK", 0) == 0) {
				PlayerPrefs.SetInt ("backclick", 0);
				_ratedialog.SetActive (true);
				PlayerPrefs.SetInt ("CHK_RATE_OPEN_Counting", PlayerPrefs.GetInt ("CHK_RATE_OPEN_Counting") + 1);
				if (PlayerPrefs.GetInt ("CHK_RATE_OPEN_Counting") > 3) {
					PlayerPrefs.SetInt ("RATE_CLICK", 1);
				}
			} else {
				PlayerPrefs.SetInt ("backclick", PlayerPrefs.GetInt ("backclick", 1) + 1);
			}
		}
	}

	/// <summary>
	/// Sums getStarCalculate for indices 0 to 9 into ALL_LVL_STAR; the loop stops before levels 10
	/// and 11.
	/// </summary>
	void scoreCalculation ()
	{
		int totalStar = 0;
		for (int i = 0; i < 10; i++) {
			totalStar = totalStar + GameManager.getStarCalculate (i);
		}
		Debug.Log ("Total LVL Star :" + totalStar);
		PlayerPrefs.SetInt ("ALL_LVL_STAR", totalStar);
	}

	/// <summary>
	/// Earnings are fuel plus half the fuel scaled by accuracy, and that same bonus then pays down
	/// borrowed money. Example: fuel 200 and accuracy 80 give a bonus of 100 * 0.8 = 80 and
	/// Lvl_Acc_Earn 280. With 30 borrowed, TOTAL_XP loses 30 and the debt is cleared; with 100
	/// borrowed, TOTAL_XP loses 80 and 20 is still owed.
	/// </summary>
	private void Business_Calculation ()
	{
		int INDEX1 = PlayerPrefs.GetInt ("SELECTED_TRAIN");
		string temp1Key = "TRAIN_" + INDEX1 + "_COACH";
		
		float NUMBER_CPH = (PlayerPrefs.GetInt (temp1Key)*60);
		float refund_money;
		float penality_money;
		
		refund_money = PlayerPrefs.GetInt ("LAST_FUEL_VALUE") * 0.5f; 

		penality_money = refund_money * (GameManager.accuracy / 100f);
		
		GameManager.Lvl_Acc_Earn = PlayerPrefs.GetInt ("LAST_FUEL_VALUE") + (int)penality_money;
		GameManager.Lvl_Total_Earning = GameManager.Lvl_Acc_Earn + GameManager.Lvl_Horn_Earn + GameManager.Lvl_Wiper_Earn;
		PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") + GameManager.Lvl_Total_Earning);
		
		if (PlayerPrefs.GetInt ("Total_Borrow_Money") < (int)penality_money) {
			PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") - PlayerPrefs.GetInt ("Total_Borrow_Money"));
			PlayerPrefs.SetInt ("Total_Borrow_Money", 0);
		} else {
			PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") - (int)penality_money);
			PlayerPrefs.SetInt ("Total_Borrow_Money", PlayerPrefs.GetInt ("Total_Borrow_Money") - (int)penality_money);
		}	
		
		
		// Stores the run's accuracy when it is at least the saved value, so this key keeps the
		// largest accuracy seen for that train.
		if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 1) {
			if (PlayerPrefs.GetInt ("TRAIN_1_Quest_Min_Accuracy") <= GameManager.accuracy) {
				PlayerPrefs.SetInt ("TRAIN_1_Quest_Min_Accuracy", GameManager.accuracy);
			}
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 2) {
			if (PlayerPrefs.GetInt ("TRAIN_2_Quest_Min_Accuracy") <= GameManager.accuracy) {
				PlayerPrefs.SetInt ("TRAIN_2_Quest_Min_Accuracy", GameManager.accuracy);
			}
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 3) {
			if (PlayerPrefs.GetInt ("TRAIN_3_Quest_Min_Accuracy") <= GameManager.accuracy) {
				PlayerPrefs.SetInt ("TRAIN_3_Quest_Min_Accuracy", GameManager.accuracy);
			}
		} else if (PlayerPrefs.GetInt ("SELECTED_TRAIN") == 4) {
			if (PlayerPrefs.GetInt ("TRAIN_4_Quest_Min_Accuracy") <= GameManager.accuracy) {
				PlayerPrefs.SetInt ("TRAIN_4_Quest_Min_Accuracy", GameManager.accuracy);
			}
		}

	}

	/// <summary>
	/// Plays the click at the main camera in HomeScene and at GamePlayManager's effect source
	/// elsewhere, which needs GamePlayManager.instance to exist in those scenes.
	/// </summary>
	public void buttonSoundOnOff ()
	{
		if (GameManager.isSoundOnOff () && buttonClip) {
			if (Application.loadedLevelName.Equals ("HomeScene")) {
				AudioSource.PlayClipAtPoint (buttonClip, Camera.main.transform.position);
			} else {
				AudioSource.PlayClipAtPoint (buttonClip, GamePlayManager.instance.otherSoundEffect.transform.position);
			}
		}
	}

	void onOffMusicSound ()
	{
		// Scenes without both toggle buttons skip the sprite sync and the music player update.
		if (!soundButton || !musicButton) {
			return;
		}
		if (GameManager.isSoundOnOff ()) {
			// Sprite layout: 0 and 1 are the sound button's two states, 2 and 3 the music
			// button's.
			soundButton.GetComponent<Image> ().sprite = changeSoundButtons [0];
		} else if (!GameManager.isSoundOnOff ()) {
			soundButton.GetComponent<Image> ().sprite = changeSoundButtons [1];
		}

		if (GameManager.isMusicOnOff ()) {
			musicButton.GetComponent<Image> ().sprite = changeSoundButtons [2];
		} else if (!GameManager.isMusicOnOff ()) {
			musicButton.GetComponent<Image> ().sprite = changeSoundButtons [3];
		}
		if (MusicPlayer.instance) {
			MusicPlayer.instance.musicPlayerOnOff ();
		}
	}

	public void soundOnOff ()
	{
		// Flips the stored sound setting: when isSoundOnOff reports true it stores 1, shows sprite
		// 1 and stops station and rain sounds; otherwise it stores 0 and shows sprite 0. The click
		// sound then plays only if sound is now on.
		if (GameManager.isSoundOnOff ()) {
			GameManager.setSoundOnOff (1);
			soundButton.GetComponent<Image> ().sprite = changeSoundButtons [1];
			GameObject sound;
			sound = GameObject.Find ("SOUND");
			if (sound) {
				sound.GetComponent<Sound_Manager> ().Station_Sound_Stop ();
				sound.GetComponent<Sound_Manager> ().Rain_Sound_Stop ();
			}
		} else if (!GameManager.isSoundOnOff ()) {
			GameManager.setSoundOnOff (0);
			soundButton.GetComponent<Image> ().sprite = changeSoundButtons [0];
		}
		buttonSoundOnOff ();
	}

	public void musicOnOff ()
	{
		// Same flip for music; gameplay music restarts only outside the loading and home scenes,
		// and MusicPlayer is told to re-read the setting either way.
		if (GameManager.isMusicOnOff ()) {
			GameManager.setMusicOnOff (1);
			musicButton.GetComponent<Image> ().sprite = changeSoundButtons [3];
			GameObject sound;
			sound = GameObject.Find ("SOUND");
			if (sound) {
				sound.GetComponent<Sound_Manager> ().Game_PlaySound_Stop ();
			}
		} else if (!GameManager.isMusicOnOff ()) {
			GameManager.setMusicOnOff (0);
			musicButton.GetComponent<Image> ().sprite = changeSoundButtons [2];
			if (Application.loadedLevelName.Equals ("LoadingScene") == false && Application.loadedLevelName.Equals ("HomeScene") == false) {
				GameObject sound;
				sound = GameObject.Find ("SOUND");
				if (sound) {
					sound.GetComponent<Sound_Manager> ().Game_PlaySound_Start ();
				}
			}
		}
		if (MusicPlayer.instance) {
			MusicPlayer.instance.musicPlayerOnOff ();
		}
	}
}
