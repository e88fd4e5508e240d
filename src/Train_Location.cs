/*
 * Slides a track bar's left offset toward a point proportional to the train's current distance
 * over the total route distance. A coroutine recomputes the target once a second, and Update eases
 * the bar toward it each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Train_Location : MonoBehaviour
{
	public RectTransform Track_Slider;
    public float Move_Value;
    public float Total_KM, Current_Value;
	float TEMP;
	bool Loc;

    void Start()
    {
        Total_KM = Station_Distance_Count.TOTAL_Dist;
		// With distance 25, Move_Value 400 and total 100, this gives 100, and TEMP becomes 200.
		Current_Value = ((Station_Distance_Count.Current_Dist_KM * Move_Value) / Total_KM);
		TEMP = Current_Value*2;
		Track_Slider.offsetMin = Vector2.Lerp(Track_Slider.offsetMin, new Vector2(0, 0), 0);
	   StartCoroutine(Delay_Check());
	   Loc = false;
    }

    void Update()
	{
		if(Loc == true)
		{
			Track_Slider.offsetMin = Vector2.Lerp(Track_Slider.offsetMin, new Vector2(-TEMP, 0), Time.deltaTime * 1);
		}
    }
	
	IEnumerator Delay_Check()
	{
		yield return new WaitForSeconds(1);
		Current_Value = ((Station_Distance_Count.Current_Dist_KM * Move_Value) / Total_KM);
		TEMP = Current_Value*2;
		Loc = true;
		// Starts a fresh copy of itself, so the target keeps refreshing every second while the
		// object runs.
		StartCoroutine(Delay_Check());
	}
}
