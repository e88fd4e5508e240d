/*
 * Handles the Escape key each frame on the menu screen. When the home panel is up and none of the
 * exit, settings, more-games, rate, return-fuel or daily-reward panels is shown, Escape opens
 * either the rate prompt or the exit prompt and counts presses in the backclick preference.
 * Otherwise, once FirstTime_Inventory_Demo is nonzero, Escape closes the first open panel in a
 * fixed order, one panel per press. Each handled press plays a click through BT_Sound.
 */
using UnityEngine;

public class BACK_PRESSED : MonoBehaviour
{
    /// <summary>
    /// All panels are assigned in the inspector. Update reads activeSelf on them, and Exit_Can is
    /// read on every frame even without a key press, because it is the first test in the condition.
    /// </summary>
    public GameObject Setting_Can;
	public GameObject Exit_Can;
	public GameObject Upgrade_Can;
	public GameObject Info_Can;
	public GameObject RequireXP_Can;
	public GameObject RequireXP_BUY_Can;
	public GameObject Rate_Can;
	public GameObject Moregame_Can;
	public GameObject Home_Can;
	public GameObject RouteInfo_Can;
	public GameObject NotEnough_Can;
	public GameObject Comming_Soon_Can;
    public GameObject DailyReward_Can;
	public GameObject Bank_info_Can1;
	public GameObject Bank_info_Can2;
	public GameObject Bank_info_Can3;
	public GameObject Freecoin_Video_Can;
	public GameObject QuestClaim_Require_Can;
	public GameObject QuestClaim_Require_Can2;
	public GameObject ReturnFuel_Info_Can;
	public GameObject Comp_Last_Route_Can;
	public GameObject InventoryCheck_Can;
	public GameObject BankLimit_Over_Can;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if((!Exit_Can.activeSelf)&&(!Setting_Can.activeSelf)&&(!Moregame_Can.activeSelf)&&
		(!Rate_Can.activeSelf)&&(!ReturnFuel_Info_Can.activeSelf) && (!DailyReward_Can.activeSelf) && (Home_Can.activeSelf)&& Input.GetKeyDown(KeyCode.Escape))
        {
			// backclick defaults to 1 and grows by one with each exit prompt. Once it exceeds 2
			// while RATE_CLICK is still 0, the rate prompt shows instead and backclick returns to
			// 1. From a fresh start, three presses show exit (backclick becomes 2), exit (3), then
			// rate (back to 1).
			if(PlayerPrefs.GetInt("backclick",1) > 2 && PlayerPrefs.GetInt("RATE_CLICK",0) == 0)
			{
				PlayerPrefs.SetInt("backclick",1);
				Rate_Can.SetActive(true);
			}
			else
			{
				PlayerPrefs.SetInt("backclick",PlayerPrefs.GetInt("backclick",1)+1);
				Exit_Can.SetActive(true);
			}
			Debug.Log(""+PlayerPrefs.GetInt("backclick",1));
			BT_Sound();
        }
        else if(PlayerPrefs.GetInt("FirstTime_Inventory_Demo") != 0)
        {
                // This chain runs when the home condition above fails. It only closes panels while
                // the inventory demo is finished; before that, Escape does nothing here. Exit_Can,
                // Home_Can and DailyReward_Can have no branch, so Escape leaves them as they are.
                if(NotEnough_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					NotEnough_Can.SetActive(false);
					BT_Sound();
				}
				else if(Comming_Soon_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Comming_Soon_Can.SetActive(false);
					BT_Sound();
				}
				else if(BankLimit_Over_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					BankLimit_Over_Can.SetActive(false);
					BT_Sound();
				}
				else if(Upgrade_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					// Closing the upgrade panel shows the home panel again. The home branch above
					// needs that panel active before Escape can open the exit prompt.
					Upgrade_Can.SetActive(false);
					Home_Can.SetActive(true);
					BT_Sound();
				}
				else if(ReturnFuel_Info_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					ReturnFuel_Info_Can.SetActive(false);
					BT_Sound();
				}
				else if(Info_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Info_Can.SetActive(false);
					BT_Sound();
				}
				else if(Comp_Last_Route_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Comp_Last_Route_Can.SetActive(false);
					BT_Sound();
				}
				else if(RequireXP_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					RequireXP_Can.SetActive(false);
					BT_Sound();
				}
				else if(RequireXP_BUY_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					RequireXP_BUY_Can.SetActive(false);
					BT_Sound();
				}
				else if(Setting_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Setting_Can.SetActive(false);
					BT_Sound();
				}
				else if(Rate_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Rate_Can.SetActive(false);
					BT_Sound();
				}
				else if(Moregame_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Moregame_Can.SetActive(false);
					BT_Sound();
				}
				else if(RouteInfo_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					RouteInfo_Can.SetActive(false);
					BT_Sound();
				}
				else if(Bank_info_Can1.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Bank_info_Can1.SetActive(false);
					BT_Sound();
				}
				else if(Bank_info_Can2.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Bank_info_Can2.SetActive(false);
					BT_Sound();
				}
				else if(Bank_info_Can3.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Bank_info_Can3.SetActive(false);
					BT_Sound();
				}
				else if(Freecoin_Video_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					Freecoin_Video_Can.SetActive(false);
					BT_Sound();
				}
				else if(QuestClaim_Require_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					QuestClaim_Require_Can.SetActive(false);
					BT_Sound();
				}
				else if(QuestClaim_Require_Can2.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					QuestClaim_Require_Can2.SetActive(false);
					BT_Sound();
				}
				else if(InventoryCheck_Can.activeSelf && Input.GetKeyDown(KeyCode.Escape))
				{
					InventoryCheck_Can.SetActive(false);
					BT_Sound();
				}
        }
    }
	/// <summary>
	/// Looks up the object named SOUND on each call. If no such object exists, no click plays.
	/// </summary>
	void BT_Sound()
	{
		GameObject Sound_obj = GameObject.Find("SOUND");
	            if(Sound_obj)
	            {
					Sound_obj.GetComponent<Sound_Manager>().BT_CLICK_Sound();
	            }
	}
}
