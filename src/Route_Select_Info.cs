/*
 * Runs a route-selection screen. Start fills the route name and distance labels for four train
 * groups from parallel inspector arrays, then applies the saved "All_Route_Enable" toggle. Each
 * frame, Update sorts GameManager.levelNo into blocks of three levels. It highlights the chosen
 * level and route, tints the inventory background, and writes the train index and route distance
 * into Route_Select_Inventory. Unlock_Animation sets a scroll target that Update then eases
 * Level_Panel toward.
 */
using UnityEngine;
using UnityEngine.UI;

public class Route_Select_Info : MonoBehaviour {

	public static Route_Select_Info instance;

	public GameObject[] SelectedLvl_Obj;
	public RawImage[] Inventaty_BG;

	public GameObject[] SelectedRoute_Obj;
	public GameObject[] Train_Route_Obj;
	public RawImage Route_BT;
	public Texture[] Route_On_Off_Img;


	public RectTransform Level_Panel;
	private float lft_riht;
	private bool isBackPressed;
	private bool isnextpress;


	[Header("Stabdi")]
	public Text[] Satabdi_RouteName_TXT;
	public Text[] Satabdi_RouteKM_TXT;
	public string[] Satabdi_RouteName_String;
	public int[] Satabdi_RouteKM_String;

	[Header("Duranto")]
	public Text[] Duranto_RouteName_TXT;
	public Text[] Duranto_RouteKM_TXT;
	public string[] Duranto_RouteName_String;
	public int[] Duranto_RouteKM_String;

	[Header("Garibrath")]
	public Text[] Garibrath_RouteName_TXT;
	public Text[] Garibrath_RouteKM_TXT;
	public string[] Garibrath_RouteName_String;
	public int[] Garibrath_RouteKM_String;

	[Header("Rajdhani")]
	public Text[] Rajdhani_RouteName_TXT;
	public Text[] Rajdhani_RouteKM_TXT;
	public string[] Rajdhani_RouteName_String;
	public int[] Rajdhani_RouteKM_String;
	
	//#################NOTIFICATION########################################################

	public GameObject Quest_Claim_Require_Can;

	#region Start
	void Start () {

		// The instance is assigned in Start, so a script that reads it before this object's Start
		// runs gets null.
		instance = this;

		// Each loop runs over the Text array length, so the matching name and km arrays must be at
		// least as long; a km value of 120 is shown as "120 km".
		for (int i = 0; i < Satabdi_RouteName_TXT.Length; i++) {
			
			Satabdi_RouteName_TXT[i].text=""+Satabdi_RouteName_String [i];
			Satabdi_RouteKM_TXT[i].text=""+Satabdi_RouteKM_String[i]+" km";
		}

		for (int i = 0; i < Duranto_RouteName_TXT.Length; i++) {

			Duranto_RouteName_TXT[i].text=""+Duranto_RouteName_String [i];
			Duranto_RouteKM_TXT[i].text=""+Duranto_RouteKM_String[i]+" km";
		}

		for (int i = 0; i < Garibrath_RouteName_TXT.Length; i++) {

			Garibrath_RouteName_TXT[i].text=""+Garibrath_RouteName_String [i];
			Garibrath_RouteKM_TXT[i].text=""+Garibrath_RouteKM_String[i]+" km";
		}

		for (int i = 0; i < Rajdhani_RouteName_TXT.Length; i++) {

			Rajdhani_RouteName_TXT[i].text=""+Rajdhani_RouteName_String [i];
			Rajdhani_RouteKM_TXT[i].text=""+Rajdhani_RouteKM_String[i]+" km";
		}

		// Only a saved value of 1 counts as on. A missing key reads as 0, so it shows the off
		// texture and hides every route.
		if (PlayerPrefs.GetInt ("All_Route_Enable") == 1) {

			Route_BT.texture = Route_On_Off_Img [1];

			for (int i = 0; i < Train_Route_Obj.Length; i++) {
			
				Train_Route_Obj [i].SetActive (true);
			}

		} else {

			Route_BT.texture = Route_On_Off_Img [0];
			
			for (int i = 0; i < Train_Route_Obj.Length; i++) {
				
				Train_Route_Obj [i].SetActive (false);
			}
		}

		// The notification object is only switched on here, never off.
		if (PlayerPrefs.GetInt ("QUEST_NOTIFY") == 1) {
			
			Quest_Claim_Require_Can.SetActive (true);
		}
	}
	#endregion


	/// <summary>
	/// Each block of three levels picks a scroll target. For example, levelNo 4 gives lft_riht
	/// -678, so offsetMin.y becomes -(2065 - 678) = -1387 and Update eases offsetMax.y toward 678.
	/// </summary>
	public void Unlock_Animation(){

		if (GameManager.levelNo < 3) {

			isnextpress= true;
			lft_riht = 0f;  

		} else if (GameManager.levelNo < 6) {

			isnextpress= true;
			lft_riht = -678f;  
			
		} else if (GameManager.levelNo < 9) {

			isnextpress= true;
			lft_riht = -1356f;  

		} else if (GameManager.levelNo < 12) {

			isnextpress= true;
			lft_riht = -2035f;  

		} else {

			isnextpress= true;
			lft_riht = 0f;  
		}

		Level_Panel.offsetMin = new Vector2 (0,-(2065 + lft_riht));

	}

	private float xx=1f,yy=80f;

	/// <summary>
	/// This is a 1-based train group number set by Update, so 1 is subtracted when it indexes
	/// Train_Route_Obj.
	/// </summary>
	int TrainType_Index=1;

	#region Update
	// Update is called once per frame
	void Update () {

		// Route btn

		if (PlayerPrefs.GetInt ("All_Route_Enable") == 1) {
			
			Route_BT.texture = Route_On_Off_Img [1];

		} else {
			
			Route_BT.texture = Route_On_Off_Img [0];
		}

		if (isnextpress) {

			// Lerp by 3 × deltaTime closes only part of the gap each frame and never lands
			// exactly, so easing stops once the panel is within 10 units of the target.
			if (Level_Panel.offsetMax.y - 10f <= -lft_riht) {

				if (Level_Panel.offsetMax.y + 10f >= -lft_riht) {
					
					isnextpress = false;


					Level_Panel.offsetMin = new Vector2 (0,   -(2065+lft_riht));  
				}
			}

			Level_Panel.offsetMax = Vector2.Lerp (Level_Panel.offsetMax , new Vector2 (0,  -lft_riht), 3f * Time.deltaTime);
		}



		// This rebuilds only when the current level's marker is hidden. SelectedRoute_Obj must be
		// at least as long as SelectedLvl_Obj.
		if (SelectedLvl_Obj [GameManager.levelNo].activeSelf == false) {
			
			for (int i = 0; i < SelectedLvl_Obj.Length; i++) {
				SelectedLvl_Obj [i].SetActive (false);
				SelectedRoute_Obj [i].SetActive (false);
			}

			SelectedLvl_Obj [GameManager.levelNo].SetActive (true);
			SelectedRoute_Obj [GameManager.levelNo].SetActive (true);
		}


		// show only the route of the selected train

		if (Train_Route_Obj [TrainType_Index-1].activeSelf == false) {

			// With the toggle off, this re-shows the selected train's route on the frame after
			// All_Route_Diaplay hides every route.
			for (int i = 0; i < Train_Route_Obj.Length; i++) {
			
				Train_Route_Obj [i].SetActive (false);
			}

			Train_Route_Obj [TrainType_Index - 1].SetActive (true);


		}  



		
		// Levels 0-2 map to group 1, 3-5 to group 2, and so on. The km index is levelNo minus the
		// block start, so levelNo 7 reads Garibrath_RouteKM_String[1]. Levels 12 and above keep
		// the previous values. The route check above uses the index from the previous frame.
		if (GameManager.levelNo < 3) {
			
			Inventaty_BG [0].GetComponent<RawImage> ().color = new Color32(0,84,255,255);
			TrainType_Index = 1;
			Route_Select_Inventory.TRAIN_INDEX=1;
			Route_Select_Inventory.Total_Route_KM=Satabdi_RouteKM_String[GameManager.levelNo];

		} else if (GameManager.levelNo < 6) {

			Inventaty_BG [0].GetComponent<RawImage> ().color = new Color32(254,187,8,255);
			TrainType_Index = 2;
			Route_Select_Inventory.TRAIN_INDEX=2;
			Route_Select_Inventory.Total_Route_KM=Duranto_RouteKM_String[GameManager.levelNo-3];

		} else if (GameManager.levelNo < 9) {

			Inventaty_BG [0].GetComponent<RawImage> ().color = new Color32(170,255,8,255);
			TrainType_Index = 3;
			Route_Select_Inventory.TRAIN_INDEX=3;
			Route_Select_Inventory.Total_Route_KM=Garibrath_RouteKM_String[GameManager.levelNo-6];

		} else if (GameManager.levelNo < 12) {

			Inventaty_BG [0].GetComponent<RawImage> ().color = new Color32(255,93,0,255);
			TrainType_Index = 4;
			Route_Select_Inventory.TRAIN_INDEX=4;
			Route_Select_Inventory.Total_Route_KM=Rajdhani_RouteKM_String[GameManager.levelNo-9];
		}

	
	}
	#endregion

	//MAIN ROUTE...... 
	public void All_Route_Diaplay(){
		// This flips the saved key and sets every route object at once.
		BT_Sound ();
		if (PlayerPrefs.GetInt ("All_Route_Enable") == 1) {

			PlayerPrefs.SetInt ("All_Route_Enable", 0);

			for (int i = 0; i < Train_Route_Obj.Length; i++) {

				Train_Route_Obj [i].SetActive (false);

			}

		} else {

			PlayerPrefs.SetInt ("All_Route_Enable", 1);
			
			for (int i = 0; i < Train_Route_Obj.Length; i++) {
				
				Train_Route_Obj [i].SetActive (true);
				
			} 
		}
	}


	private void BT_Sound(){
		
		// The sound object is looked up by name on each click; if it is not found, no sound plays.
		GameObject Sound_Object=GameObject.Find("SOUND");
		
		if(Sound_Object) {
			
			Sound_Object.GetComponent<Sound_Manager>().BT_CLICK_Sound();
		}
	}


	public void Demo_Play(){
		// The level is reset to the first one before the "Loading" scene opens.
		GameManager.levelNo = 0;
		Application.LoadLevel ("Loading");
	}
}
