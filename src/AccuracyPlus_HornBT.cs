/*
 * Rewards a horn press at a crossing. While the CROSSING_HORN preference is 1, a press resets it
 * to 0 so the reward is paid once, shows a "COIN +200" animation and raises the horn quest count
 * of the selected train. After 0.1 s it adds 200 to GameManager.Lvl_Horn_Earn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AccuracyPlus_HornBT : MonoBehaviour
{
    public Animation Accuracy_Inc_Anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void HornPress_Acuuracy()
    {
         if(PlayerPrefs.GetInt("CROSSING_HORN")==1)
         {
             PlayerPrefs.SetInt("CROSSING_HORN",0);
            Accuracy_Inc_Anim.GetComponent<Text>().text = "COIN  +" + 200;
            // A SELECTED_TRAIN value outside 1 to 4 raises no quest counter, but the animation
            // still plays and the coins are still added.
            if(PlayerPrefs.GetInt("SELECTED_TRAIN") == 1)
             {
                 PlayerPrefs.SetInt("TRAIN_1_Quest_Horn",PlayerPrefs.GetInt("TRAIN_1_Quest_Horn")+1);
             }
             else if(PlayerPrefs.GetInt("SELECTED_TRAIN") == 2)
             {
                 PlayerPrefs.SetInt("TRAIN_2_Quest_Horn",PlayerPrefs.GetInt("TRAIN_2_Quest_Horn")+1);
             }
             else if(PlayerPrefs.GetInt("SELECTED_TRAIN") == 3)
             {
                 PlayerPrefs.SetInt("TRAIN_3_Quest_Horn",PlayerPrefs.GetInt("TRAIN_3_Quest_Horn")+1);
             }
             else if(PlayerPrefs.GetInt("SELECTED_TRAIN") == 4)
             {
                 PlayerPrefs.SetInt("TRAIN_4_Quest_Horn",PlayerPrefs.GetInt("TRAIN_4_Quest_Horn")+1);
             }
           Accuracy_Inc_Anim.Play();
           StartCoroutine(Acuuracy_Plus());
         }
    }
    /// <summary>
    /// The coin total changes only after a 0.1 s scaled-time wait, so it trails the start of the
    /// animation.
    /// </summary>
    IEnumerator Acuuracy_Plus()
    {
        yield return new WaitForSeconds(0.1f);
        GameManager.Lvl_Horn_Earn += 200;

    }
}
