/*
 * Steps the speed limits through a schedule as the travelled distance grows. The three arrays run
 * in parallel: index i holds the distance at which limits Speed_MIN_VAL[i] to Speed_MAX_VAL[i]
 * begin.
 */
using UnityEngine;

public class STARTING_SpeedLimit_MIN_MAX : MonoBehaviour
{
    public int[] Speed_Change_Timing;
    public int[] Speed_MIN_VAL;
    public int[] Speed_MAX_VAL;
    int INDEX_NO;
    // Start is called before the first frame update
    void Start()
    {
        INDEX_NO = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(INDEX_NO < Speed_Change_Timing.Length)
        {
            // At most one step is taken per frame. With timings {0, 5}, index 0 applies at 0 km
            // and index 1 is posted as the next limit, due at 5 km.
            if(Station_Distance_Count.Current_Dist_KM >= Speed_Change_Timing[INDEX_NO])
            {
                GameManager.speedLimit_Min=Speed_MIN_VAL[INDEX_NO];
                GameManager.speedLimit=Speed_MAX_VAL[INDEX_NO];
                // The last entry leaves the next-limit values as they were.
                if(INDEX_NO < Speed_Change_Timing.Length - 1)
                 {
                GameManager.NXT_speedLimit_Min=Speed_MIN_VAL[INDEX_NO+1];
                GameManager.NXT_speedLimit=Speed_MAX_VAL[INDEX_NO+1];
                GameManager.NXT_speed_AT_KM=Speed_Change_Timing[INDEX_NO+1];
                 }
                INDEX_NO++;
            }
        }
    }
}
