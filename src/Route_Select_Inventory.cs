/*
 * Runs the inventory screen shown before a route starts. On the first visit, Start seeds default
 * train stats, ownership and a 25000-coin TOTAL_XP balance into PlayerPrefs. Every frame, Update
 * works out the fuel cost and expected earnings from the selected train's coach count and the
 * static Total_Route_KM, then refreshes every label. It enables Next only when five things hold:
 * the engine is owned, the fuel is affordable, repair and wash are done, and the level is
 * unlocked. Button handlers spend from or borrow into TOTAL_XP. BT_Final_Play stores the route
 * figures and loads the "Loading" scene, and the next Start can return the fuel cost.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Route_Select_Inventory : MonoBehaviour {

	/// <summary>
	/// Selected train, 1 to 4. Start loads it from SELECTED_TRAIN, and it picks which TRAIN_n_*
	/// keys the fuel, engine and buy logic read.
	/// </summary>
	public static int TRAIN_INDEX = 1;
	public GameObject Buy_Canvas;
	public GameObject NotEnough_XP_can;
	public GameObject Daily_Reward_Canvas;
	public GameObject Fuel_Dialog_Can;
	public GameObject Coach_Conform_Can;
	public GameObject QuestClim_Require_Can;
	public GameObject ReturnFuel_Info_Can;
	public GameObject Comp_Prev_Route_Info_Can;
	public GameObject BankLimit_Over_Can;
	public GameObject Bank_Or_Video_Can;
	//	BUTTON
	public Button Free_Spin_BT;
	public Button Free_Coin_BT;
	public Button Next_BT;
	public Button Bank_icon;
	public GameObject SpinTimer_Obj;
	public GameObject freecoinTime_obj;
	public GameObject Next_BT_Arrow;
	public GameObject Inventory_Lock_Obj;

	[Header("Fuel")]
	public Text Fuel_Buy_TXT;
	public Text Fuel_Buy_TXT_Dialog;
	public Text Fuel_Buy_TXT_YES;
	public Text Fuel_Buy_TXT_Borrow_Dialog;

	public Text Borrow_Money_TXT;
	public Text Borrow_Money_TXT2;
	public GameObject Fuel_Buy_Obj;
	public GameObject Fuel_Tick_Obj;
	/// <summary>
	/// Recomputed every frame by Fuel_Value_Calculate. The buy checks compare it to TOTAL_XP after
	/// truncating it with (int).
	/// </summary>
	private float Fuel_Value;
	/// <summary>
	/// The shortfall between a price and TOTAL_XP, set by BT_Train_Buy or
	/// BT_Fuel_Borrow_Video_Money and added by BT_Borrow_From_Bank.
	/// </summary>
	private float Borrow_Val;

	[Header("Engine")]
	public Text Engine_Buy_TXT;
	public Text Train_Buy_Require_TXT;
	public GameObject Engine_Buy_Obj;
	public GameObject Engine_Tick_Obj;
	private int Train_Buy_Price;

	[Header("Repair")]
	public Text Repair_Buy_TXT;
	public GameObject Repair_Buy_Obj;
	public GameObject Repair_Tick_Obj;
	private int Repair_Value=1500;

	[Header("Wash")]
	public Text Wash_Buy_TXT;
	public GameObject Wash_Buy_Obj;
	public GameObject Wash_Tick_Obj;
	private int Wash_Value=1000;

	[Header("Coach")]
	public Text[] Satabdi_Coach_TXT;
	public Text[] Duranto_Coach_TXT;
	public Text[] Garibrath_Coach_TXT;
	public Text[] Rajdhani_Coach_TXT;

	public Button[] Satabdi_Coach_INC_BT;
	public Button[] Duranto_Coach_INC_BT;
	public Button[] Garibrath_Coach_INC_BT;
	public Button[] Rajdhani_Coach_INC_BT;

	public Text Coach_Increase_TXT;
	public Text Coach_Next_Inc_TXT;
	public GameObject Coach_Buy_Obj;
	public Image Coach_Fill_Bar;

	private int Couch_Buy_Value=7000;

	/// <summary>
	/// Train whose coach count the coach panel shows and upgrades. It is set by
	/// BT_Coach_TrainIndex_Check and is separate from TRAIN_INDEX.
	/// </summary>
	private int Train_Coach_Index=1;

	/// <summary>
	/// Route length in km. It is read as a multiplier in the fuel formula.
	/// </summary>
	public static int Total_Route_KM;

	private string Current_Day;
	private string Accept_Day;

	public ParticleSystem Coin_Particle;
	public Text Inventory_Buy_required_TXT;
	public GameObject Inventory_Check_BT_Obj;

	[Header("Fuel_Coach_Passanger_TicketRate_Info")]
	public Text NumberofCoach_TXT;
	public Text Passanger_TXT;
	public Text TicketRate_TXT;
	public Text EarnUpto_Profit_TXT;

	private int Coach_Value;
	private int passengerValue;
	private int TicketRateValue;
	private int EarnProfit_Value;

	public GameObject[] Borrow_For_Fuel_Engine_Obj;

	void Start ()
	{
		// Resets the time scale to normal speed, so the screen runs normally even if it is entered
		// with time scaled down.
		Time.timeScale = 1f;

		GameObject Sound = GameObject.Find ("SOUND");
		if (Sound) {
			Sound.GetComponent<Sound_Manager> ().Game_PlaySound_Stop ();
			Sound.GetComponent<Sound_Manager> ().Rain_Sound_Stop ();
			Sound.GetComponent<Sound_Manager> ().Station_Sound_Stop ();
		}

		// The key is 0 until this block writes 100, so the defaults are written once per save and
		// never overwrite later progress.
		if (PlayerPrefs.GetInt ("FIRST_TIME_INVENTORY") == 0) {
			
			PlayerPrefs.SetInt ("TRAIN_1_SPEED",100);
			PlayerPrefs.SetInt ("TRAIN_1_BRAKE",5);
			PlayerPrefs.SetInt ("TRAIN_1_CONTROL",6);
			PlayerPrefs.SetInt ("TRAIN_1_COACH",2);
			PlayerPrefs.SetInt ("TRAIN_1_COACH_MAX",8);

			PlayerPrefs.SetInt ("TRAIN_2_SPEED",140);
			PlayerPrefs.SetInt ("TRAIN_2_BRAKE",8);
			PlayerPrefs.SetInt ("TRAIN_2_CONTROL",8);
			PlayerPrefs.SetInt ("TRAIN_2_COACH",4);
			PlayerPrefs.SetInt ("TRAIN_2_COACH_MAX",8);

			PlayerPrefs.SetInt ("TRAIN_3_SPEED",180);
			PlayerPrefs.SetInt ("TRAIN_3_BRAKE",10);
			PlayerPrefs.SetInt ("TRAIN_3_CONTROL",10);
			PlayerPrefs.SetInt ("TRAIN_3_COACH",5);
			PlayerPrefs.SetInt ("TRAIN_3_COACH_MAX",8);

			PlayerPrefs.SetInt ("TRAIN_4_SPEED",220);
			PlayerPrefs.SetInt ("TRAIN_4_BRAKE",15);
			PlayerPrefs.SetInt ("TRAIN_4_CONTROL",12);
			PlayerPrefs.SetInt ("TRAIN_4_COACH",6);
			PlayerPrefs.SetInt ("TRAIN_4_COACH_MAX",8);

			PlayerPrefs.SetInt ("TRAIN_1_BUY",1);
			PlayerPrefs.SetInt ("TRAIN_2_BUY",0);
			PlayerPrefs.SetInt ("TRAIN_3_BUY",0);
			PlayerPrefs.SetInt ("TRAIN_4_BUY",0);

			PlayerPrefs.SetInt ("TRAIN_REPAIR",1);
			PlayerPrefs.SetInt ("TRAIN_WASH",0);
			PlayerPrefs.SetInt ("SELECTED_TRAIN",1);
			PlayerPrefs.SetInt ("TOTAL_SPIN",3);
			PlayerPrefs.SetInt ("UnlockedLevel",0);
			PlayerPrefs.SetInt ("TOTAL_XP",25000);
			PlayerPrefs.SetInt ("FIRST_TIME_INVENTORY",100);

		}

		TRAIN_INDEX = PlayerPrefs.GetInt ("SELECTED_TRAIN");

		// A flag set by BT_Final_Play when fuel was paid. If it is still 1 here, the fuel cost
		// from LAST_FUEL_VALUE is added back to TOTAL_XP and the flag is cleared, so the refund
		// happens once.
		if(PlayerPrefs.GetInt("ROUTE_COMP_OR_NOT_CHK")==1)
		{
			ReturnFuel_Info_Can.SetActive (true);
			PlayerPrefs.SetInt ("ROUTE_COMP_OR_NOT_CHK", 0);
			PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") + PlayerPrefs.GetInt ("LAST_FUEL_VALUE"));
		}
		// Compares weekday names only, so the same weekday one week later counts as already
		// claimed.
		Current_Day=System.DateTime.Now.DayOfWeek.ToString();
		Accept_Day = PlayerPrefs.GetString ("ACCEPT_DAY");

		Debug.Log("Current Day :"+Current_Day);

		if(Current_Day!=Accept_Day)
		{
			Daily_Reward_Canvas.SetActive (true);
		}
		else
		{
			Daily_Reward_Canvas.SetActive (false);
		}
	}
	
	void Update () 
	{
		// Engine prices by train: 1 is free, 2 costs 40000, 3 costs 55000 and 4 costs 75000. Any
		// other index keeps the previous price.
		if (TRAIN_INDEX == 1) {
			Train_Buy_Price = 0;
		} else if (TRAIN_INDEX == 2) {
			Train_Buy_Price = 40000;
		} else if (TRAIN_INDEX == 3) {
			Train_Buy_Price = 55000;
		} else if (TRAIN_INDEX == 4) {
			Train_Buy_Price = 75000;
		}
		Fuel_Buy_TXT.text = "" + Fuel_Value.ToString("0");
		Fuel_Buy_TXT_Dialog.text = "" + Fuel_Value.ToString("0");
		Fuel_Buy_TXT_Borrow_Dialog.text = "" + Fuel_Value.ToString("0");
		Fuel_Buy_TXT_YES.text = "" + Fuel_Value.ToString("0");


		NumberofCoach_TXT.text = "" + Coach_Value;
		Passanger_TXT.text = "" + passengerValue;
		TicketRate_TXT.text = "" + TicketRateValue;
		EarnUpto_Profit_TXT.text = "You may earn up to <color=#AAFF08>"+EarnProfit_Value+"</color> coin with this drive";

		Borrow_Money_TXT.text = "" + Borrow_Val;
		Borrow_Money_TXT2.text = "" + Borrow_Val;

		Engine_Buy_TXT.text = "" + Train_Buy_Price;
		Repair_Buy_TXT.text = "" + Repair_Value;
		Wash_Buy_TXT.text = "" + Wash_Value;
		Train_Buy_Require_TXT.text = "" + Train_Buy_Price;

		// The loop runs over the Satabdi array length and uses the same index for the other three
		// arrays, so they need at least as many elements.
		for(int i=0; i< Satabdi_Coach_TXT.Length;i++)
		{
			string Satabdi = "TRAIN_" + 1 + "_COACH";
			string Duranto = "TRAIN_" + 2 + "_COACH";
			string Garibrath = "TRAIN_" + 3 + "_COACH";
			string Rajdhani = "TRAIN_" + 4 + "_COACH";

			Satabdi_Coach_TXT[i].text = "" + PlayerPrefs.GetInt (Satabdi)+" coach";
			Duranto_Coach_TXT[i].text = "" + PlayerPrefs.GetInt (Duranto)+" coach";
			Garibrath_Coach_TXT[i].text = "" + PlayerPrefs.GetInt (Garibrath)+" coach";
			Rajdhani_Coach_TXT[i].text = "" + PlayerPrefs.GetInt (Rajdhani)+" coach";
		}

		string Coach_INDEX = "TRAIN_" + Train_Coach_Index + "_COACH";
		string Coach_INDEX_MAXVAL = "TRAIN_" + Train_Coach_Index + "_COACH_MAX";
		Coach_Increase_TXT.text = "" + PlayerPrefs.GetInt (Coach_INDEX) + "/" + PlayerPrefs.GetInt (Coach_INDEX_MAXVAL);
		// The fill bar shows current coaches over maximum. For example, 2 of 8 gives 0.25.
		float currentvalue = (float)PlayerPrefs.GetInt (Coach_INDEX);
		float MAXValue = (float)PlayerPrefs.GetInt (Coach_INDEX_MAXVAL);
		Coach_Fill_Bar.fillAmount = currentvalue / MAXValue;

		if (PlayerPrefs.GetInt (Coach_INDEX) < PlayerPrefs.GetInt (Coach_INDEX_MAXVAL)) {
			Coach_Next_Inc_TXT.text = "+1";
			Coach_Buy_Obj.SetActive (true);
		} else {
			Coach_Next_Inc_TXT.text = "";
			Coach_Buy_Obj.SetActive (false);
		}
		// The ownership checks run before Fuel_Value_Calculate, so within a frame they compare
		// against the fuel value from the previous frame.
		Check_BUY_OR_NOT ();
		Fuel_Value_Calculate ();

		// A free-spin or free-coin button is usable only when its stored timer is 0 or less;
		// otherwise its timer object is shown instead.
		if (PlayerPrefs.GetFloat ("FREECOIN_ENABLE_TIME") <= 0) {
			if (Free_Spin_BT != null) {
				Free_Spin_BT.interactable = true;
				SpinTimer_Obj.SetActive (false);
			}
		} else {
			if (Free_Spin_BT != null) {
				Free_Spin_BT.interactable = false;
				SpinTimer_Obj.SetActive (true);
			}
		}
		if (PlayerPrefs.GetFloat ("FREECOIN_ENABLE_TIME_2") <= 0) {
			if (Free_Coin_BT != null) {
				Free_Coin_BT.interactable = true;
				freecoinTime_obj.SetActive (false);
			}
		} else {
			if (Free_Coin_BT != null) {
				Free_Coin_BT.interactable = false;
				freecoinTime_obj.SetActive (true);
			}
		}
		// The bank icon is clickable only while there is outstanding borrowed money.
		if (PlayerPrefs.GetInt ("Total_Borrow_Money") > 0) {
			Bank_icon.interactable = true;
		} else {
			Bank_icon.interactable = false;
		}
	}

	/// <summary>
	/// The three video handlers differ only in the code written to WATCH_VIDEO_CALL: 1 here, 3 for
	/// the any-time coin reward and 2 for the spin reward. Each then shows a rewarded ad.
	/// </summary>
	public void Video_To_FreeCoin()
	{
		BT_Sound ();
		PlayerPrefs.SetFloat("WATCH_VIDEO_CALL",1);
		EasyMobile.AdManager.ShowRewardedAd ();
	}

	public void Video_To_FreeCoin_AnyTime()
	{
		BT_Sound ();
		PlayerPrefs.SetFloat("WATCH_VIDEO_CALL",3);
		EasyMobile.AdManager.ShowRewardedAd ();
	}

	public void Video_To_FreeSpin()
	{
		BT_Sound ();
		PlayerPrefs.SetFloat("WATCH_VIDEO_CALL",2);
		EasyMobile.AdManager.ShowRewardedAd ();
	}

	/// <summary>
	/// Fuel is 60 × 0.25 × coaches × km, or 15 per coach-km. For 2 coaches over 100 km that is 3000
	/// fuel and 120 passengers. Earnings are 1.5 × fuel = 4500, the ticket rate is 4500 / 120 = 37
	/// with integer division, and the profit is 4500 plus 200 for each GameManager.totalHorn_Wiper.
	/// </summary>
	private void Fuel_Value_Calculate()
	{
		string Train_INDEX = "TRAIN_" + TRAIN_INDEX + "_COACH";

		float Fixed_Value = 60;
		float Fixed_Value2 = 0.25F;
		float Train_Coach_Val = PlayerPrefs.GetInt (Train_INDEX);
		float Totoal_KM = Total_Route_KM;

		Fuel_Value = Fixed_Value * Fixed_Value2 * Train_Coach_Val * Totoal_KM;

		Coach_Value=PlayerPrefs.GetInt (Train_INDEX);
		passengerValue=PlayerPrefs.GetInt (Train_INDEX)*60;
		float TotEarn = Fuel_Value+Fuel_Value*0.5f;
		// The cast applies to TotEarn before the division, so the division is integer division,
		// and passengerValue must be nonzero, which means the train needs at least one coach.
		TicketRateValue = (int)TotEarn / passengerValue;
		EarnProfit_Value = (int)TotEarn +( GameManager.totalHorn_Wiper*200);
	}


	/// <summary>
	/// If the engine is unowned and affordable, the confirm canvas opens. Otherwise the
	/// bank-or-video canvas opens with the engine panel showing. The borrow amount is the
	/// shortfall, for example 40000 − 25000 = 15000, or 0 when the engine is already owned.
	/// </summary>
	public void BT_Train_Buy()
	{
		BT_Sound ();
		string Index = "TRAIN_" + TRAIN_INDEX + "_BUY";
		if (PlayerPrefs.GetInt (Index) == 0 && PlayerPrefs.GetInt ("TOTAL_XP") >= Train_Buy_Price) {
			Buy_Canvas.SetActive (true);
		}
		else
		{
			Borrow_For_Fuel_Engine_Obj [0].SetActive (false);
			Borrow_For_Fuel_Engine_Obj [1].SetActive (true);
			if (Train_Buy_Price > PlayerPrefs.GetInt ("TOTAL_XP")) {
				Borrow_Val = Train_Buy_Price - PlayerPrefs.GetInt ("TOTAL_XP");
			} else {
				Borrow_Val = 0;
			}
			Bank_Or_Video_Can.SetActive (true);
		}
	}

	/// <summary>
	/// Repeats the ownership and balance check from BT_Train_Buy before deducting, so the purchase
	/// goes through only if both still hold when confirmed.
	/// </summary>
	public void BT_Train_Buy_Claim()
	{
		string Index = "TRAIN_" + TRAIN_INDEX + "_BUY";
		if (PlayerPrefs.GetInt (Index) == 0 && PlayerPrefs.GetInt ("TOTAL_XP") >= Train_Buy_Price) 
		{
			PlayerPrefs.SetInt ("TOTAL_XP",PlayerPrefs.GetInt ("TOTAL_XP")-Train_Buy_Price);
			PlayerPrefs.SetInt (Index, 1);
			Next_BT.interactable = true;
			Engine_Buy_Obj.SetActive (false);
			BT_BuySound ();
			Buy_Canvas.SetActive (false);
		}
	}

	public void BT_Coach_TrainIndex_Check(int Value)
	{
		// Only selects the train for the coach panel; every call also requests an interstitial ad.
		Train_Coach_Index = Value;
		GeneralFunctions.instance.Interstitial_ADS_Show ();
	}

	public void BT_Coach_BUY_Conform_Open()
	{
		string Coach_INDEX = "TRAIN_" + Train_Coach_Index+ "_COACH";
		string Coach_INDEX_MAXVAL = "TRAIN_" + Train_Coach_Index+ "_COACH_MAX";
		// A coach can be added only below the train's maximum (8 in the seeded defaults) and when
		// TOTAL_XP covers the 7000 price. Otherwise the not-enough canvas opens, even when the
		// real cause is the coach limit.
		if ((PlayerPrefs.GetInt (Coach_INDEX) < PlayerPrefs.GetInt (Coach_INDEX_MAXVAL)) && PlayerPrefs.GetInt ("TOTAL_XP") >= Couch_Buy_Value) {
			Coach_Conform_Can.SetActive (true);
		}
		else
		{
			XP_NOT_Enough ();
		}
	}

	public void BT_Coach_BUY()
	{
		string Coach_INDEX = "TRAIN_" + Train_Coach_Index+ "_COACH";
		string Coach_INDEX_MAXVAL = "TRAIN_" + Train_Coach_Index+ "_COACH_MAX";
		// Repeats the checks from BT_Coach_BUY_Conform_Open. A successful buy moves, for example,
		// 2/8 to 3/8, deducts 7000 and asks Quest_Calculation to re-evaluate.
		if ((PlayerPrefs.GetInt (Coach_INDEX) < PlayerPrefs.GetInt (Coach_INDEX_MAXVAL)) && PlayerPrefs.GetInt ("TOTAL_XP") >= Couch_Buy_Value) {
			PlayerPrefs.SetInt ("TOTAL_XP",PlayerPrefs.GetInt ("TOTAL_XP")-Couch_Buy_Value);
			PlayerPrefs.SetInt (Coach_INDEX,PlayerPrefs.GetInt (Coach_INDEX)+1);
			BT_BuySound ();
			Quest_Calculation.instance.Check_EveryTime ();
		}
		else
		{
			XP_NOT_Enough ();
		}
	}

	/// <summary>
	/// Only checks affordability. Fuel coins are deducted later, in BT_Final_Play.
	/// </summary>
	public void BT_BUY_Fuel()
	{
		
		BT_Sound ();
		if (PlayerPrefs.GetInt ("TOTAL_XP") < (int) Fuel_Value) {
			XP_NOT_Enough ();
		}
	}

	public void BT_BUY_Repair()
	{
		BT_BuySound ();
		// Repair is bought once while TRAIN_REPAIR is 0 and is not cleared here. If it is already
		// repaired, the not-enough canvas still opens.
		if (PlayerPrefs.GetInt ("TRAIN_REPAIR") == 0 && PlayerPrefs.GetInt ("TOTAL_XP") >= Repair_Value) {
			PlayerPrefs.SetInt ("TOTAL_XP",PlayerPrefs.GetInt ("TOTAL_XP")-Repair_Value);
			PlayerPrefs.SetInt ("TRAIN_REPAIR",1);
		} else {
			XP_NOT_Enough ();
		}
	}
	public void BT_BUY_Wash()
	{
		BT_BuySound ();
		// Wash costs 1000. BT_Final_Play clears TRAIN_WASH, so a wash must be bought again before
		// each route.
		if (PlayerPrefs.GetInt ("TRAIN_WASH") == 0 && PlayerPrefs.GetInt ("TOTAL_XP") >= Wash_Value) {
			PlayerPrefs.SetInt ("TOTAL_XP",PlayerPrefs.GetInt ("TOTAL_XP")-Wash_Value);
			PlayerPrefs.SetInt ("TRAIN_WASH",1);
		}
		else
		{
			XP_NOT_Enough ();
		}
	}

	private void Check_BUY_OR_NOT()
	{
		//FOR ENGINE
		string Index = "TRAIN_" + TRAIN_INDEX + "_BUY";
		if (PlayerPrefs.GetInt (Index) == 1) {
			Engine_Buy_Obj.SetActive (false);
			Engine_Tick_Obj.SetActive (true);
		} else {
			Engine_Buy_Obj.SetActive (true);
			Engine_Tick_Obj.SetActive (false);
		}

		//FOR FUEL
		if (PlayerPrefs.GetInt ("TOTAL_XP") >=(int) Fuel_Value) {
			Fuel_Buy_Obj.SetActive (false);
			Fuel_Tick_Obj.SetActive (true);
		} else {
			Fuel_Buy_Obj.SetActive (true);
			Fuel_Tick_Obj.SetActive (false);
		}

		//FOR REPAIR
		if (PlayerPrefs.GetInt ("TRAIN_REPAIR") == 1) {
			Repair_Buy_Obj.SetActive (false);
			Repair_Tick_Obj.SetActive (true);
		} else {
			Repair_Buy_Obj.SetActive (true);
			Repair_Tick_Obj.SetActive (false);
		}

		//FOR WASH
		if (PlayerPrefs.GetInt ("TRAIN_WASH") == 1) {
			Wash_Buy_Obj.SetActive (false);
			Wash_Tick_Obj.SetActive (true);
		} else {
			Wash_Buy_Obj.SetActive (true);
			Wash_Tick_Obj.SetActive (false);
		}

		//Coach Buy Deactive If not Enable
		for (int i = 0; i < Satabdi_Coach_INC_BT.Length; i++) {
			string Satabdi = "TRAIN_" + 1 + "_BUY";
			string Duranto = "TRAIN_" + 2 + "_BUY";
			string Garibrath = "TRAIN_" + 3 + "_BUY";
			string Rajdhani = "TRAIN_" + 4 + "_BUY";

			if (PlayerPrefs.GetInt(Satabdi) == 1) {
				Satabdi_Coach_INC_BT[i].interactable=true;
			}
			else
			{
				Satabdi_Coach_INC_BT[i].interactable=false;
			}

			if (PlayerPrefs.GetInt(Duranto) == 1) {
				Duranto_Coach_INC_BT[i].interactable=true;
			}
			else
			{
				Duranto_Coach_INC_BT[i].interactable=false;
			}

			if (PlayerPrefs.GetInt(Garibrath) == 1) {
				Garibrath_Coach_INC_BT[i].interactable=true;
			}
			else
			{
				Garibrath_Coach_INC_BT[i].interactable=false;
			}

			if (PlayerPrefs.GetInt(Rajdhani) == 1) {
				Rajdhani_Coach_INC_BT[i].interactable=true;
			}
			else
			{
				Rajdhani_Coach_INC_BT[i].interactable=false;
			}
		}
		if (GameManager.levelNo <= PlayerPrefs.GetInt ("UnlockedLevel")) {
			Inventory_Lock_Obj.SetActive (false);
		} else {
			Inventory_Lock_Obj.SetActive (true);
		}
		// Next, its arrow animation and the hidden missing-items check button depend on all five
		// conditions together. If any one fails, Next is disabled and the check button is shown.
		if (PlayerPrefs.GetInt (Index) == 1 && PlayerPrefs.GetInt ("TOTAL_XP") >= (int)Fuel_Value && PlayerPrefs.GetInt ("TRAIN_WASH") == 1 && PlayerPrefs.GetInt ("TRAIN_REPAIR") == 1 && GameManager.levelNo <= PlayerPrefs.GetInt ("UnlockedLevel")) {
			Next_BT.interactable = true;
			Next_BT_Arrow.GetComponent<MoveObject>().enabled=true;
			Inventory_Check_BT_Obj.SetActive (false);
		}
		else
		{
			Next_BT.interactable = false;
			Next_BT_Arrow.GetComponent<MoveObject>().enabled=false;
			Inventory_Check_BT_Obj.SetActive (true);
		}

	}

	/// <summary>
	/// Builds a slash-separated list of missing items in the order fuel, engine, repair, wash. A
	/// slash is added only when an earlier item is already listed. For example, with fuel and wash
	/// missing, the text reads "please buy Fuel/Wash before proceed". A locked level replaces the
	/// whole message.
	/// </summary>
	public void Check_Inventory_Buy_Rwquired(){

		string Message_1;
		string Message_2;
		string Message_3;
		string Message_4;

		if (PlayerPrefs.GetInt ("TOTAL_XP") >= (int)Fuel_Value) {
			Message_1 = "";
		} else {
			Message_1 = "Fuel";
		}

		string Index = "TRAIN_" + TRAIN_INDEX + "_BUY";
		if (PlayerPrefs.GetInt (Index) == 1) {
			Message_2 = "";
		} else {
			if (Message_1 == "") {
				Message_2 = "Engine";
			} else {
				Message_2 = "/Engine";
			}
		}
		if (PlayerPrefs.GetInt ("TRAIN_REPAIR") == 1) {
			Message_3 = "";
		} else {
			if (Message_2 == "" && Message_1 == "") {
				Message_3 = "Repair";
			} else {
				Message_3 = "/Repair";
			}
		}
		if (PlayerPrefs.GetInt ("TRAIN_WASH") == 1) {
			Message_4 = "";
		} else {
			if (Message_3 == "" && Message_2 == "" && Message_1 == "") {
				Message_4 = "Wash";
			} else {
				Message_4 = "/Wash";
			}
		}

		if (GameManager.levelNo <= PlayerPrefs.GetInt ("UnlockedLevel")) {
			Inventory_Buy_required_TXT.text = "please buy "+ Message_1+""+Message_2+""+Message_3+""+Message_4+" before proceed";
		} else {
			Inventory_Buy_required_TXT.text = "please complete the previous route.";
		}
	}
		
	/// <summary>
	/// The fuel counterpart of the engine borrow path in BT_Train_Buy. It shows the fuel panel and
	/// sets the borrow amount to the fuel shortfall, or 0 if there is none.
	/// </summary>
	public void BT_Fuel_Borrow_Video_Money()
	{
		Borrow_For_Fuel_Engine_Obj [0].SetActive (true);
		Borrow_For_Fuel_Engine_Obj [1].SetActive (false);
		if(((int)Fuel_Value)>PlayerPrefs.GetInt("TOTAL_XP"))
		{
			Borrow_Val = (int)Fuel_Value - PlayerPrefs.GetInt ("TOTAL_XP");
		}
		else
		{
			Borrow_Val = 0;
		}

		Bank_Or_Video_Can.SetActive (true);
	}

	public void BT_Borrow_From_Bank()
	{
		BT_Sound ();
		// Total borrowing is capped at 100000. For example, 90000 outstanding plus a 15000 request
		// gives 105000, which opens the limit canvas instead. A zero borrow passes the check and
		// adds nothing.
		if (PlayerPrefs.GetInt ("Total_Borrow_Money") + ((int)Borrow_Val) <= 100000) {
			Coin_Particle.Play ();
			BT_BuySound ();
			PlayerPrefs.SetInt ("Total_Borrow_Money", PlayerPrefs.GetInt ("Total_Borrow_Money") + (int)Borrow_Val);
			PlayerPrefs.SetInt ("TOTAL_XP", PlayerPrefs.GetInt ("TOTAL_XP") + (int)Borrow_Val);
		} else {
			BankLimit_Over_Can.SetActive (true);
		}
	}

	public void BT_PLAY_CHECK()
	{
		// With no saved stop, or when the current level matches the saved exit level, the
		// quest-claim canvas takes precedence over the fuel dialog.
		if (PlayerPrefs.GetInt ("SAVE_LAST_STOP") == 0) {
			if (PlayerPrefs.GetInt ("QUEST_NOTIFY") == 1) {
				QuestClim_Require_Can.SetActive (true);
			}
			else
			{
				Fuel_Dialog_Can.SetActive (true);
			}
		}
		else 
		{
			if (GameManager.levelNo == PlayerPrefs.GetInt ("SAVE_LAST_LVL_EXIT")) {
				if (PlayerPrefs.GetInt ("QUEST_NOTIFY") == 1) {
					QuestClim_Require_Can.SetActive (true);
				}
				else
				{
					Fuel_Dialog_Can.SetActive (true);
				}
			}
			else
			{
				// Any other level moves the selection back to the saved exit level, records it as
				// CURRENT_SELECTED_LEVEL and plays the unlock animation instead of starting.
				Comp_Prev_Route_Info_Can.SetActive (true);
				GameManager.levelNo = PlayerPrefs.GetInt ("SAVE_LAST_LVL_EXIT");
				PlayerPrefs.SetInt ("CURRENT_SELECTED_LEVEL", GameManager.levelNo);
				Route_Select_Info.instance.Unlock_Animation();
			}
		}
	}
	public void BT_Final_Play()
	{
		// Fuel is taken only when the balance covers it. Otherwise the route still starts without
		// deducting coins, and nothing is refunded.
		if (PlayerPrefs.GetInt ("TOTAL_XP") >= (int)Fuel_Value) {
			PlayerPrefs.SetInt ("TOTAL_XP",PlayerPrefs.GetInt ("TOTAL_XP")-(int)Fuel_Value);
			// Set only when fuel was actually paid, so Start's next-visit refund of
			// LAST_FUEL_VALUE applies only to paid runs.
			PlayerPrefs.SetInt ("ROUTE_COMP_OR_NOT_CHK",1);
		}
		// Clearing wash here makes a wash purchase a per-route requirement for enabling Next.
		PlayerPrefs.SetInt ("TRAIN_WASH",0);
		PlayerPrefs.SetInt ("LAST_FUEL_VALUE", (int)Fuel_Value);
		PlayerPrefs.SetInt ("SELECTED_TRAIN", TRAIN_INDEX);
		// The coach, passenger, ticket-rate and profit figures computed in the last
		// Fuel_Value_Calculate are saved under the M_ keys before the scene changes.
		PlayerPrefs.SetInt ("M_Coachs", Coach_Value);
		PlayerPrefs.SetInt ("M_Pasengers", passengerValue);
		PlayerPrefs.SetInt ("M_TicketRate", TicketRateValue);
		PlayerPrefs.SetInt ("M_EarnProfit", EarnProfit_Value);
		Application.LoadLevel ("Loading");
	}

	private void BT_Sound()
	{
		// The SOUND object is looked up on every call. If it is absent, the sound is skipped
		// without error.
		GameObject Sound = GameObject.Find ("SOUND");
		if (Sound) {
			Sound.GetComponent<Sound_Manager> ().BT_CLICK_Sound ();
		}
	}
	private void BT_BuySound()
	{
		GameObject Sound = GameObject.Find ("SOUND");
		if (Sound) {
			Sound.GetComponent<Sound_Manager> ().BT_BUY_CLICK_Sound ();
		}
	}
	private void XP_NOT_Enough()
	{
		// Opens the not-enough canvas whether or not the sound object exists; only the sound
		// depends on it.
		NotEnough_XP_can.SetActive (true);
		GameObject Sound = GameObject.Find ("SOUND");
		if (Sound) {
			Sound.GetComponent<Sound_Manager> ().BT_XP_NOT_Sound ();
		}
	}
}
