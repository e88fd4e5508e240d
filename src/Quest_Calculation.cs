/*
 * Builds the quest and rank screens from counters kept in PlayerPrefs. Check_EveryTime reads six
 * statistics for each of four trains and spreads them into the 68-slot progress_Min_Value array.
 * It compares each slot with progress_Max_Value and sets that quest's label, claim button, bar
 * fill and pending-claim count, then fills the rank panel and rank dialog from RANK_NUMBER and
 * RANK_TARGET. Claiming a quest pays coins into TOTAL_XP and counts toward the rank target;
 * meeting that target opens the rank dialog, whose claim pays coins and spins and then advances
 * the rank. Each button and coroutine ends with Check_EveryTime, while Update only toggles the
 * notify icons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Quest_Calculation : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it stays null for any caller that runs before this component's Start.
	/// </summary>
	public static Quest_Calculation instance;

//Quest
	[Header ("INFO")]
	public string[] Quest_Info_String;
	public int[] Quest_Value;

	[Header ("TEXT_Lable")]
	public Text[] Quest_TXT;
	public Text[] Quest_Price_TXT;

	[Header ("Progress_Bar")]
	public Image[] Quest_Progress_Bar;
	/// <summary>
	/// Current progress for each quest, rebuilt on every Check_EveryTime call. It must hold at
	/// least 68 entries, because slots 0 to 67 are written directly.
	/// </summary>
	public float[] progress_Min_Value;
	/// <summary>
	/// Target for each quest: a quest counts as complete once its current value reaches this, and
	/// the value is also the divisor for the bar fill.
	/// </summary>
	public float[] progress_Max_Value;

	[Header ("Claim Button")]
	public Button[] Claim_BT;
	public Texture[] finish_claim_img;

	public GameObject Coin_particle_Prefeb;
	public GameObject PART_POS1;
	public ParticleSystem Coin_Particle_2;


//Total
	float T1_Horn;
	float T1_DriveTime;
	float T1_RouteComp;
	float T1_DriveKM;
	float T1_Accuracy;
	float T1_Coach;

	float T2_Horn;
	float T2_DriveTime;
	float T2_RouteComp;
	float T2_DriveKM;
	float T2_Accuracy;
	float T2_Coach;

	float T3_Horn;
	float T3_DriveTime;
	float T3_RouteComp;
	float T3_DriveKM;
	float T3_Accuracy;
	float T3_Coach;

	float T4_Horn;
	float T4_DriveTime;
	float T4_RouteComp;
	float T4_DriveKM;
	float T4_Accuracy;
	float T4_Coach;

	public GameObject Quest_Obj;
	public GameObject Rank_Obj;

	/// <summary>
	/// Index 0 is lit while any spins are stored; indices 1 and 2 follow QUEST_NOTIFY.
	/// </summary>
	public GameObject[] Notify_icon;

//Ranking
	[Header ("RANKING")]
	public int[] Rank_Reward_coin;
	public int[] Rank_Reward_spin;
	/// <summary>
	/// Target for each rank, compared against RANK_TARGET, which counts claimed quests.
	/// </summary>
	public float[] Rank_Taget_Max;
	public Image Rank_Progress_Bar;
	public RawImage Rank_No_Raw;
	/// <summary>
	/// Read at both RANK_NUMBER and RANK_NUMBER + 1, so it needs one entry more than the rank
	/// reward and target arrays.
	/// </summary>
	public Texture[] Rank_Number_img;
	public Text Rank_Coin_TXT;
	public Text Rank_Spin_TXT;
	public Text Rank_Target_TXT;
	public GameObject RankClaim_Can;

	[Header ("RANKING_Dialog")]
	public RawImage D_Rank_No_Raw;
	public RawImage Header_No_Raw;
	public Text D_Rank_Coin_TXT;
	public Text D_Rank_Spin_TXT;
	public Text D_Reached_TXT;
	public Button Rank_Claim_BT;


	void Start ()
	{
		// instance is assigned before the first refresh, so code reached from that refresh can
		// already use it.
		instance = this;

		Check_EveryTime ();
	}

	void Update ()
	{
		if (PlayerPrefs.GetInt ("QUEST_NOTIFY") == 1) {
			Notify_icon [1].SetActive (true);
			Notify_icon [2].SetActive (true);
		} else {
			Notify_icon [1].SetActive (false);
			Notify_icon [2].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("TOTAL_SPIN") > 0) {
			Notify_icon [0].SetActive (true);
		} else {
			Notify_icon [0].SetActive (false);
		}
	}

	public void Check_EveryTime ()
	{
		T1_Horn = PlayerPrefs.GetInt ("TRAIN_1_Quest_Horn");
		T1_DriveTime = PlayerPrefs.GetInt ("TRAIN_1_Quest_Total_Drive_sec");
		T1_RouteComp = PlayerPrefs.GetInt ("TRAIN_1_Quest_RouteComplete");
		T1_DriveKM = PlayerPrefs.GetInt ("TRAIN_1_Quest_TotalDrive_KM");
		T1_Accuracy = PlayerPrefs.GetInt ("TRAIN_1_Quest_Min_Accuracy");
		T1_Coach = PlayerPrefs.GetInt ("TRAIN_1_Quest_Total_Coach");

		T2_Horn = PlayerPrefs.GetInt ("TRAIN_2_Quest_Horn");
		T2_DriveTime = PlayerPrefs.GetInt ("TRAIN_2_Quest_Total_Drive_sec");
		T2_RouteComp = PlayerPrefs.GetInt ("TRAIN_2_Quest_RouteComplete");
		T2_DriveKM = PlayerPrefs.GetInt ("TRAIN_2_Quest_TotalDrive_KM");
		T2_Accuracy = PlayerPrefs.GetInt ("TRAIN_2_Quest_Min_Accuracy");
		T2_Coach = PlayerPrefs.GetInt ("TRAIN_2_Quest_Total_Coach");

		T3_Horn = PlayerPrefs.GetInt ("TRAIN_3_Quest_Horn");
		T3_DriveTime = PlayerPrefs.GetInt ("TRAIN_3_Quest_Total_Drive_sec");
		T3_RouteComp = PlayerPrefs.GetInt ("TRAIN_3_Quest_RouteComplete");
		T3_DriveKM = PlayerPrefs.GetInt ("TRAIN_3_Quest_TotalDrive_KM");
		T3_Accuracy = PlayerPrefs.GetInt ("TRAIN_3_Quest_Min_Accuracy");
		T3_Coach = PlayerPrefs.GetInt ("TRAIN_3_Quest_Total_Coach");

		T4_Horn = PlayerPrefs.GetInt ("TRAIN_4_Quest_Horn");
		T4_DriveTime = PlayerPrefs.GetInt ("TRAIN_4_Quest_Total_Drive_sec");
		T4_RouteComp = PlayerPrefs.GetInt ("TRAIN_4_Quest_RouteComplete");
		T4_DriveKM = PlayerPrefs.GetInt ("TRAIN_4_Quest_TotalDrive_KM");
		T4_Accuracy = PlayerPrefs.GetInt ("TRAIN_4_Quest_Min_Accuracy");
		T4_Coach = PlayerPrefs.GetInt ("TRAIN_4_Quest_Total_Coach");


		// Each train fills 17 slots in the same order: three horn, three drive-time (in minutes),
		// three route, two distance, three accuracy and three coach. Train 2 starts at slot 17,
		// train 3 at 34 and train 4 at 51. Slots that share a statistic differ only in their
		// target.
		progress_Min_Value [0] = T1_Horn;
		progress_Min_Value [1] = T1_Horn; 
		progress_Min_Value [2] = T1_Horn;
		// Drive time is stored in seconds, so 135 stored seconds become 2.25 minutes here.
		progress_Min_Value [3] = T1_DriveTime / 60f; 
		progress_Min_Value [4] = T1_DriveTime / 60f;
		progress_Min_Value [5] = T1_DriveTime / 60f;
		progress_Min_Value [6] = T1_RouteComp; 
		progress_Min_Value [7] = T1_RouteComp;
		progress_Min_Value [8] = T1_RouteComp;
		progress_Min_Value [9] = T1_DriveKM;
		progress_Min_Value [10] = T1_DriveKM;
		progress_Min_Value [11] = T1_Accuracy;
		progress_Min_Value [12] = T1_Accuracy;
		progress_Min_Value [13] = T1_Accuracy;
		progress_Min_Value [14] = T1_Coach;
		progress_Min_Value [15] = T1_Coach;
		progress_Min_Value [16] = T1_Coach;

		progress_Min_Value [17] = T2_Horn;
		progress_Min_Value [18] = T2_Horn; 
		progress_Min_Value [19] = T2_Horn;
		progress_Min_Value [20] = T2_DriveTime / 60f; 
		progress_Min_Value [21] = T2_DriveTime / 60f;
		progress_Min_Value [22] = T2_DriveTime / 60f;
		progress_Min_Value [23] = T2_RouteComp; 
		progress_Min_Value [24] = T2_RouteComp;
		progress_Min_Value [25] = T2_RouteComp;
		progress_Min_Value [26] = T2_DriveKM;
		progress_Min_Value [27] = T2_DriveKM;
		progress_Min_Value [28] = T2_Accuracy;
		progress_Min_Value [29] = T2_Accuracy;
		progress_Min_Value [30] = T2_Accuracy;
		progress_Min_Value [31] = T2_Coach;
		progress_Min_Value [32] = T2_Coach;
		progress_Min_Value [33] = T2_Coach;

		progress_Min_Value [34] = T3_Horn;
		progress_Min_Value [35] = T3_Horn; 
		progress_Min_Value [36] = T3_Horn;
		progress_Min_Value [37] = T3_DriveTime / 60f; 
		progress_Min_Value [38] = T3_DriveTime / 60f;
		progress_Min_Value [39] = T3_DriveTime / 60f;
		progress_Min_Value [40] = T3_RouteComp; 
		progress_Min_Value [41] = T3_RouteComp;
		progress_Min_Value [42] = T3_RouteComp;
		progress_Min_Value [43] = T3_DriveKM;
		progress_Min_Value [44] = T3_DriveKM;
		progress_Min_Value [45] = T3_Accuracy;
		progress_Min_Value [46] = T3_Accuracy;
		progress_Min_Value [47] = T3_Accuracy;
		progress_Min_Value [48] = T3_Coach;
		progress_Min_Value [49] = T3_Coach;
		progress_Min_Value [50] = T3_Coach;

		progress_Min_Value [51] = T4_Horn;
		progress_Min_Value [52] = T4_Horn; 
		progress_Min_Value [53] = T4_Horn;
		progress_Min_Value [54] = T4_DriveTime / 60f; 
		progress_Min_Value [55] = T4_DriveTime / 60f;
		progress_Min_Value [56] = T4_DriveTime / 60f;
		progress_Min_Value [57] = T4_RouteComp; 
		progress_Min_Value [58] = T4_RouteComp;
		progress_Min_Value [59] = T4_RouteComp;
		progress_Min_Value [60] = T4_DriveKM;
		progress_Min_Value [61] = T4_DriveKM;
		progress_Min_Value [62] = T4_Accuracy;
		progress_Min_Value [63] = T4_Accuracy;
		progress_Min_Value [64] = T4_Accuracy;
		progress_Min_Value [65] = T4_Coach;
		progress_Min_Value [66] = T4_Coach;
		progress_Min_Value [67] = T4_Coach;

		// Recounted from zero on every call, so after each refresh it equals the number of quests
		// that are complete but not yet claimed.
		PlayerPrefs.SetInt ("REMAIN_QUEST_CLAIM", 0);
		// The loop length comes from Quest_Price_TXT, so every other quest array must be at least
		// that long.
		for (int i = 0; i < Quest_Price_TXT.Length; i++) {
			// While a quest is in progress its button stays disabled and the label shows the
			// rounded current value; for example, 2.25 minutes against a target of 5 reads
			// "(2/5)".
			if (progress_Min_Value [i] < progress_Max_Value [i]) {
				Quest_TXT [i].text = "" + Quest_Info_String [i] + " (" + progress_Min_Value [i].ToString ("0") + "/" + progress_Max_Value [i] + ")";
				Claim_BT [i].interactable = false;
			} else {
				// Once complete, the label shows target/target even if the statistic has gone past
				// the target; the button state then depends on whether this quest was already
				// claimed.
				Quest_TXT [i].text = "" + Quest_Info_String [i] + " (" + progress_Max_Value [i] + "/" + progress_Max_Value [i] + ")";
				// Same key format that BT_Claim_Accept writes, so the two must stay in step.
				string Accept_key = "QUEST_" + i + "_ACCEPET";
				if (PlayerPrefs.GetInt (Accept_key) == 1) {
					Claim_BT [i].interactable = false;
					Claim_BT [i].GetComponent<RawImage> ().texture = finish_claim_img [1];
				} else {
					Claim_BT [i].interactable = true;
					Claim_BT [i].GetComponent<RawImage> ().texture = finish_claim_img [0];
					// Raised whenever any completed quest is unclaimed; this method never clears
					// it.
					PlayerPrefs.SetInt ("QUEST_NOTIFY", 1);
					PlayerPrefs.SetInt ("REMAIN_QUEST_CLAIM", PlayerPrefs.GetInt ("REMAIN_QUEST_CLAIM") + 1);
				}
			}
			Quest_Price_TXT [i].text = "" + Quest_Value [i];

			// The fill is current over target; for example, 2.25 over 5 gives 0.45. A completed
			// quest that overshot its target gives a ratio above 1.
			Quest_Progress_Bar [i].fillAmount = progress_Min_Value [i] / progress_Max_Value [i];
		}


//Rank
		Rank_No_Raw.texture = Rank_Number_img [PlayerPrefs.GetInt ("RANK_NUMBER") + 1];
		// Rewards and target come from the entry at RANK_NUMBER, while the rank image comes from
		// RANK_NUMBER + 1. The bar shows RANK_TARGET over that target; for example, 3 of 5 fills
		// to 0.6.
		Rank_Coin_TXT.text = "" + Rank_Reward_coin [PlayerPrefs.GetInt ("RANK_NUMBER")];
		Rank_Spin_TXT.text = "" + Rank_Reward_spin [PlayerPrefs.GetInt ("RANK_NUMBER")] + " FREE SPIN";
		Rank_Target_TXT.text = "(" + PlayerPrefs.GetInt ("RANK_TARGET") + "/" + Rank_Taget_Max [PlayerPrefs.GetInt ("RANK_NUMBER")] + ")";
		float CurrentRank_Min_PRO = PlayerPrefs.GetInt ("RANK_TARGET");
		float CurrentRank_Max_PRO = Rank_Taget_Max [PlayerPrefs.GetInt ("RANK_NUMBER")];
		Rank_Progress_Bar.fillAmount = CurrentRank_Min_PRO / CurrentRank_Max_PRO;

//Rank_Dialog
		D_Rank_No_Raw.texture = Rank_Number_img [PlayerPrefs.GetInt ("RANK_NUMBER") + 1];
		// The header uses the image at RANK_NUMBER and the body the image at RANK_NUMBER + 1. The
		// rewards shown here are the same entries that BT_Rank_Claim pays out.
		Header_No_Raw.texture = Rank_Number_img [PlayerPrefs.GetInt ("RANK_NUMBER")];
		D_Rank_Coin_TXT.text = "" + Rank_Reward_coin [PlayerPrefs.GetInt ("RANK_NUMBER")];
		D_Rank_Spin_TXT.text = "" + Rank_Reward_spin [PlayerPrefs.GetInt ("RANK_NUMBER")] + " FREE SPIN";
		D_Reached_TXT.text = "YOU HAVE REACHED RANK " + (PlayerPrefs.GetInt ("RANK_NUMBER") + 1);

	}

	/// <summary>
	/// Both views activate Quest_Obj. The quest view puts it at the origin and hides the rank
	/// panel; the rank view shifts it 256 units on x and shows the rank panel. Each view then
	/// refreshes the data.
	/// </summary>
	public void BT_QUEST ()
	{
		Quest_Obj.SetActive (true);
		Quest_Obj.transform.localPosition = new Vector3 (0, 0, 0);
		Rank_Obj.SetActive (false);
		Check_EveryTime ();
	}

	public void BT_RANK ()
	{
		Quest_Obj.SetActive (true);
		Quest_Obj.transform.localPosition = new Vector3 (256, 0, 0);
		Rank_Obj.SetActive (true);
		Check_EveryTime ();
	}

	/// <summary>
	/// Once the key is set, the Check_EveryTime call at the end keeps this quest's button disabled
	/// on every later refresh.
	/// </summary>
	public void BT_Claim_Accept (int val)
	{
		string Accept_key = "QUEST_" + val + "_ACCEPET";
		PlayerPrefs.SetInt (Accept_key, 1);

		PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") + Quest_Value [val]);

		// Cleared here, but the closing Check_EveryTime call raises it again if any other
		// completed quest is still unclaimed.
		PlayerPrefs.SetInt ("QUEST_NOTIFY", 0);

		GameObject part = (GameObject)Instantiate (Coin_particle_Prefeb, PART_POS1.transform.position, PART_POS1.transform.rotation);
		// SetParent keeps the world scale by default, so the local scale is set back to 1 under
		// the new parent.
		part.transform.SetParent (PART_POS1.transform);
		part.transform.localScale = new Vector3 (1, 1, 1);

		GameObject SoundObj = GameObject.Find ("SOUND");
		if (SoundObj) {
			SoundObj.GetComponent<Sound_Manager> ().BT_GetReward_Sound ();
		}



		// Each claimed quest adds one to RANK_TARGET, which is not reset when the rank changes.
		// The dialog opens after one second, but only while RANK_NUMBER is below 9.
		PlayerPrefs.SetInt ("RANK_TARGET", PlayerPrefs.GetInt ("RANK_TARGET") + 1);
		if (Rank_Taget_Max [PlayerPrefs.GetInt ("RANK_NUMBER")] <= PlayerPrefs.GetInt ("RANK_TARGET")) {
			if (PlayerPrefs.GetInt ("RANK_NUMBER") < 9) {
				StartCoroutine (Rank_Open_Delay ());
			}
		}
		
		Check_EveryTime ();
	}

	IEnumerator Rank_Open_Delay ()
	{
		yield return new WaitForSeconds (1);
		RankClaim_Can.SetActive (true);
	}

	public void BT_Rank_Claim ()
	{
		GameObject SoundObj = GameObject.Find ("SOUND");
		if (SoundObj) {
			SoundObj.GetComponent<Sound_Manager> ().BT_GetReward_Sound ();
		}

		// Disabled for the two seconds before RANK_NUMBER increases, because a second press in
		// that window would pay the same rank again.
		Rank_Claim_BT.interactable = false;
		// Calling Stop and then Play restarts the effect even if it is still running.
		Coin_Particle_2.Stop ();
		Coin_Particle_2.Play ();

		PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") + Rank_Reward_coin [PlayerPrefs.GetInt ("RANK_NUMBER")]);
		PlayerPrefs.SetInt ("TOTAL_SPIN", PlayerPrefs.GetInt ("TOTAL_SPIN") + Rank_Reward_spin [PlayerPrefs.GetInt ("RANK_NUMBER")]);

		StartCoroutine (Rank_Close_Delay ());
	}


	IEnumerator Rank_Close_Delay ()
	{
		yield return new WaitForSeconds (2);

		// The rank advances only after the delay, so the rewards above were read at the rank being
		// claimed; the refresh that follows shows the next rank's values.
		RankClaim_Can.SetActive (false);
		Rank_Claim_BT.interactable = true;
		PlayerPrefs.SetInt ("RANK_NUMBER", PlayerPrefs.GetInt ("RANK_NUMBER") + 1);

		Check_EveryTime ();
	}


}
