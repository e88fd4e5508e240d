/*
 * Shows kilometres travelled along a route of stations, where STATION_KM holds each leg's length.
 * Distatane_DIFF turns the world gap to NextStation into a km-per-unit scale and removes that leg
 * from ROUTE_KM_TOTAL. Update then turns the train's remaining world distance into km covered.
 */
using UnityEngine;
using UnityEngine.UI;

public class Station_Distance_Count : MonoBehaviour {

    public static Station_Distance_Count instance = null;

    public Transform[] Station;
    public Transform Train;

    public Text Distance_TXT;

    public static int NextStation, TotalStation;

    float distance,KM_Dist,ROUTE_KM_TOTAL;
   public float[] STATION_KM;

    public static  float Current_Dist_KM;
    float TEMP_DIST;

    public static float TOTAL_Dist;


    // Use this for initialization
    void Start () {
        instance = this;
        NextStation = 0;
        TotalStation = Station.Length;
        for (int i = 0; i < STATION_KM.Length; i++)
        {
            ROUTE_KM_TOTAL = ROUTE_KM_TOTAL + STATION_KM[i];
        }
        TOTAL_Dist = ROUTE_KM_TOTAL;

        // Resuming with SAVE_LAST_STOP 3 removes legs 0 and 1 and leaves NextStation at 2.
        if(PlayerPrefs.GetInt("SAVE_LAST_STOP")>1)
        {
            for(int i=0;i< PlayerPrefs.GetInt("SAVE_LAST_STOP") - 1;i++)
            {
                Distatane_DIFF_STATION();
                NextStation++;
             }
        }


        Distatane_DIFF();
    }
	
	// Update is called once per frame
	void Update () {
     

        if(Distance_TXT!=null)
        {
            distance = Vector3.Distance(Station[NextStation].position, Train.position);
            float a = KM_Dist * distance;

            // With legs 10 and 20, ROUTE_KM_TOTAL is 20 after Start; halfway along leg 0, a is 5,
            // so 30-(20+5) gives 5 km.
            Current_Dist_KM = TOTAL_Dist - (ROUTE_KM_TOTAL+a);

            // Keeps the largest value, so the shown figure never goes down.
            if(TEMP_DIST < Current_Dist_KM)
            {
                TEMP_DIST = Current_Dist_KM;
            }
            Current_Dist_KM = TEMP_DIST;

            Distance_TXT.text = "" + Current_Dist_KM.ToString("0") +" km";
        }

    }

    public void Distatane_DIFF()
    {
        distance = Vector3.Distance(Station[NextStation].position, Train.position);
        // KM_Dist times distance gives back STATION_KM[NextStation], so a is that leg's full
        // length.
        KM_Dist = STATION_KM[NextStation] / distance;
        float a = KM_Dist * distance;
       
        ROUTE_KM_TOTAL = ROUTE_KM_TOTAL - a;
    }

    public void Distatane_DIFF_STATION()
    {
        distance = Vector3.Distance(Station[NextStation+1].position, Station[NextStation].position);
        KM_Dist = STATION_KM[NextStation] / distance;
        float a = KM_Dist * distance;

        ROUTE_KM_TOTAL = ROUTE_KM_TOTAL - a;
    }

}
