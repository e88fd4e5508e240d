/*
 * Turns on as many coach objects as the saved coach count for the selected train and can snap
 * eight coaches back to their marker positions. Start publishes the component through a static
 * instance field for other scripts to reach.
 */
using UnityEngine;

public class Train_Coach_CHECK : MonoBehaviour
{
    public static Train_Coach_CHECK instance;

    public GameObject[] Coach_Obj, Coach_POS_Obj;

    void Start()
    {
        instance = this;
        // With SELECTED_TRAIN 2 the coach key is "TRAIN_2_COACH"; a stored 5 activates Coach_Obj 0
        // to 4. The count must not exceed Coach_Obj's length.
        int Sel_Train = PlayerPrefs.GetInt("SELECTED_TRAIN");
        string Train = "TRAIN_" + Sel_Train + "_COACH";

        for (int i = 0; i < PlayerPrefs.GetInt(Train); i++)
        {
            Coach_Obj[i].SetActive(true);
        }
    }

    void Update()
    {

    }

    public void Coach_POS_Reset()
    {
        // Only marker slot 7 is null-checked; both arrays need at least eight entries for the copy
        // below.
        if (Coach_POS_Obj[7] != null)
        {
            Coach_Obj[0].transform.position = Coach_POS_Obj[0].transform.position;
            Coach_Obj[1].transform.position = Coach_POS_Obj[1].transform.position;
            Coach_Obj[2].transform.position = Coach_POS_Obj[2].transform.position;
            Coach_Obj[3].transform.position = Coach_POS_Obj[3].transform.position;
            Coach_Obj[4].transform.position = Coach_POS_Obj[4].transform.position;
            Coach_Obj[5].transform.position = Coach_POS_Obj[5].transform.position;
            Coach_Obj[6].transform.position = Coach_POS_Obj[6].transform.position;
            Coach_Obj[7].transform.position = Coach_POS_Obj[7].transform.position;
        }
        
    }
}
