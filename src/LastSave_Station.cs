/*
 * On scene start, places the train at the saved station and passes the matching path index to
 * TrainScript.SavePoint. SAVE_LAST_STOP (0 when unset) indexes both Station_POINT and
 * MAPPATH_Index, so these two arrays must stay parallel.
 */
using UnityEngine;

public class LastSave_Station : MonoBehaviour
{
	public GameObject[] Station_POINT;
	public GameObject Train_OBJ;
	public int Save_Index;

	public int[] MAPPATH_Index;

	void Start ()
	{
		Save_Index = PlayerPrefs.GetInt ("SAVE_LAST_STOP");
		Debug.Log ("SSSSS :" + PlayerPrefs.GetInt ("SAVE_LAST_STOP"));
		Train_OBJ.transform.position = Station_POINT [Save_Index].transform.position;
		Train_OBJ.transform.rotation = Station_POINT [Save_Index].transform.rotation;
		TrainScript.SavePoint = MAPPATH_Index [Save_Index];

		if (Save_Index > 0) {
			GamePlayManager.instance.Last_Save_Timer_CALL ();
		}
		
	}

	void Update ()
	{
		
	}

}
