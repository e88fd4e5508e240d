/*
 * When the train enters, this advances the shared next-station index and resets coach positions.
 * While the train stands still in the end-point zone, it hides the stop marker and saves the
 * current stop, accuracy and level to PlayerPrefs.
 */
using UnityEngine;

public class Train_NextStation : MonoBehaviour {
	public GameObject StopHERE_OBJ;

	void OnTriggerEnter ( Collider other)
		{				
			if(other.gameObject.name.Equals("Train"))
			{
				
				// The index is capped at the last station. With TotalStation 5 it rises to 4 and
				// then stays there, while coach positions are still reset on every entry.
				if(Station_Distance_Count.NextStation < Station_Distance_Count.TotalStation-1)
				{
					Station_Distance_Count.NextStation ++;  
					Station_Distance_Count.instance.Distatane_DIFF();	
				}

				Train_Coach_CHECK.instance.Coach_POS_Reset();
			
			}
			
		}
		

		
	 private void OnTriggerStay( Collider other)
	{
		if(other.gameObject.name.Equals("Train"))
		{

			if(gameObject.name.Equals("TrainEndPoint"))
		{
			if(StopHERE_OBJ!=null && GameManager.speed==0)
			{
				StopHERE_OBJ.SetActive(false);

				// A completed game saves 0 as the last stop instead of the station index, and does
				// not save accuracy or level.
				if(GameManager.isGameCompleted)
				{	
					PlayerPrefs.SetInt("SAVE_LAST_STOP",0);
				}
				else{
					PlayerPrefs.SetInt("SAVE_LAST_STOP",Station_Distance_Count.NextStation);
					PlayerPrefs.SetInt("SAVE_LAST_Accuracy",GameManager.accuracy);
					PlayerPrefs.SetInt("SAVE_LAST_LVL_EXIT",GameManager.levelNo);
				}
			}
		}
		}

	}

	void OnTriggerExit(Collider other)
	{
		
	}
	 
}
