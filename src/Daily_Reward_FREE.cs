/*
 * Runs a seven-day free coin reward cycle whose state lives in PlayerPrefs. Every frame, Update
 * reads the day number (INC_VALUE), the weekday name of the last claim (ACCEPT_DAY) and the count
 * of claimed days (TICK_VAL). It then shows either the claim button with that day's slot
 * highlighted, or the close button and message. BT_RewardAccept pays the day's coins into
 * TOTAL_XP, advances the day and stores today's weekday name, which keeps the claim state hidden
 * until the weekday name changes.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Daily_Reward_FREE : MonoBehaviour
{
	public GameObject[] BT_Selected_Reward;
	public GameObject[] TICK_IMG;
	public GameObject RWD_TXT;
	public GameObject CLIMB_BT;
	public GameObject CLOSE_BT;
	public RawImage[] RWD_BOX_BG;
	public ParticleSystem Coin_Particle;
	public Text Day_TXT;
	public Text Reward_Value_TXT;

	string Current_Day;
	string Accept_Day;

	int Increse_Val = 1;
	int _xpRewardValue = 1;

	void Start ()
	{
		Current_Day = DateTime.Now.DayOfWeek.ToString ();
		Accept_Day = PlayerPrefs.GetString ("ACCEPT_DAY");
		Debug.Log ("Current Day :" + Current_Day);

		// FIRSTTIME_SET reads 0 only before it is first written; setting it to 100 makes the day
		// counter start at 1 once and never be reset by this block again.
		if (PlayerPrefs.GetInt ("FIRSTTIME_SET") == 0) {
			PlayerPrefs.SetInt ("INC_VALUE", 1);
			PlayerPrefs.SetInt ("FIRSTTIME_SET", 100);
		}
	}

	void Update ()
	{
		Current_Day = DateTime.Now.DayOfWeek.ToString ();
		Accept_Day = PlayerPrefs.GetString ("ACCEPT_DAY");
		Increse_Val = PlayerPrefs.GetInt ("INC_VALUE");

		// Availability depends only on the weekday name, compared as a string with the stored
		// claim day; an INC_VALUE of 0 skips this branch and shows the closed state.
		if (Increse_Val > 0 && Current_Day != Accept_Day) {
			if (BT_Selected_Reward [Increse_Val - 1].activeSelf == false) {
				for (int i = 0; i < BT_Selected_Reward.Length; i++) {
					BT_Selected_Reward [i].SetActive (false);
				}
				BT_Selected_Reward [Increse_Val - 1].SetActive (true);
			}
			// Day 1 starts a new cycle, so the ticks earned over the previous cycle are cleared
			// together with TICK_VAL.
			if (Increse_Val == 1) {
				PlayerPrefs.SetInt ("TICK_VAL", 0);
				for (int j = 0; j < TICK_IMG.Length; j++) {
					TICK_IMG [j].SetActive (false);
				}
			}
			CLOSE_BT.SetActive (false);
			RWD_TXT.SetActive (false);
			CLIMB_BT.SetActive (true);

		} else {
			for (int i = 0; i < BT_Selected_Reward.Length; i++) {
				BT_Selected_Reward [i].SetActive (false);
			}
			CLOSE_BT.SetActive (true);
			RWD_TXT.SetActive (true);
			CLIMB_BT.SetActive (false);
		}

		int tick_val = PlayerPrefs.GetInt ("TICK_VAL");
		// Redraws only when the last earned tick is hidden. The first tick_val boxes get a tick
		// and full alpha, and the rest get half alpha. RWD_BOX_BG must be at least as long as
		// TICK_IMG.
		if (tick_val > 0 && TICK_IMG [tick_val - 1].activeSelf == false) {

			for (int j = 0; j < TICK_IMG.Length; j++) {
				TICK_IMG [j].SetActive (false);
				RWD_BOX_BG [j].color = new Color (1, 1, 1, 0.5f);
			}

			for (var l = 0; l < tick_val; l++) {
				TICK_IMG [l].SetActive (true);
				RWD_BOX_BG [l].color = new Color (1, 1, 1, 1);
			}
		}

		Day_TXT.text = "DAY " + Increse_Val;
		Reward_Value_TXT.text = "" + _xpRewardValue + " FREE COIN";
		// The reward is 500 coins times the day number, so day 3 gives 1500 and day 7 gives 3500.
		if (Increse_Val == 1) {
			_xpRewardValue = 500;
		} else if (Increse_Val == 2) {
			_xpRewardValue = 1000;
		} else if (Increse_Val == 3) {
			_xpRewardValue = 1500;
		} else if (Increse_Val == 4) {
			_xpRewardValue = 2000;
		} else if (Increse_Val == 5) {
			_xpRewardValue = 2500;
		} else if (Increse_Val == 6) {
			_xpRewardValue = 3000;
		} else if (Increse_Val == 7) {
			_xpRewardValue = 3500;			
		}

	}

	public void BT_RewardAccept ()
	{

		GameObject SoundObj = GameObject.Find ("SOUND");
		if (SoundObj) {
			SoundObj.GetComponent<Sound_Manager> ().BT_GetReward_Sound ();
		}

		// Recomputed here so the payout matches the day read by the latest Update, whatever the
		// label currently shows.
		if (Increse_Val == 1) {
			_xpRewardValue = 500;
		} else if (Increse_Val == 2) {
			_xpRewardValue = 1000;
		} else if (Increse_Val == 3) {
			_xpRewardValue = 1500;
		} else if (Increse_Val == 4) {
			_xpRewardValue = 2000;
		} else if (Increse_Val == 5) {
			_xpRewardValue = 2500;
		} else if (Increse_Val == 6) {
			_xpRewardValue = 3000;
		} else if (Increse_Val == 7) {
			_xpRewardValue = 3500;			
		}

		Coin_Particle.Play ();

		// After day 7 the cycle wraps back to 1. TICK_VAL stores the day just claimed, so the tick
		// row shows that many boxes as done.
		if (Increse_Val >= 7) {
			PlayerPrefs.SetInt ("INC_VALUE", 1);
		} else {
			PlayerPrefs.SetInt ("INC_VALUE", Increse_Val + 1);
		}

		PlayerPrefs.SetString ("ACCEPT_DAY", DateTime.Now.DayOfWeek.ToString ());
		PlayerPrefs.SetInt ("TICK_VAL", Increse_Val);

		var _xp = PlayerPrefs.GetInt ("TOTAL_XP") + _xpRewardValue;
		PlayerPrefs.SetInt ("TOTAL_XP", _xp);

	}


}
