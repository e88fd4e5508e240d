/*
 * Shows the inventory tutorial object until Complete_Inventory_Demo stores 100 under
 * FirstTime_Inventory_Demo. At start it shows the object only when today's weekday name equals the
 * saved ACCEPT_DAY string; Tutorial_Start shows it on any day.
 */
using UnityEngine;

public class FirstTime_Inventory_Demo : MonoBehaviour
{
    public GameObject Tutorial_Obj;

    void Start()
    {
        string get_today_day = System.DateTime.Now.DayOfWeek.ToString();
		string get_accept_day = PlayerPrefs.GetString("ACCEPT_DAY");
		// DayOfWeek.ToString gives the enum name, such as Monday, so ACCEPT_DAY must be stored in
		// that form to match.
		if(get_today_day != get_accept_day)
		{
			
		}
		else
        {
        if(PlayerPrefs.GetInt("FirstTime_Inventory_Demo")==0 && Tutorial_Obj!=null)
            {
                Tutorial_Obj.SetActive(true);
            }
        } 
    }
    public void Tutorial_Start()
    {
        if(PlayerPrefs.GetInt("FirstTime_Inventory_Demo")==0 && Tutorial_Obj!=null)
        {
            Tutorial_Obj.SetActive(true);
        }
    }
    public void Complete_Inventory_Demo()
    {
         // Any nonzero value ends the demo, and BACK_PRESSED also treats nonzero as done.
         PlayerPrefs.SetInt("FirstTime_Inventory_Demo",100);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
