/*
 * When the object named Train enters a turn point, locks the turn buttons if that turn is no
 * longer available. This object's name picks which GeneralFunctions.instance flag to read; these
 * are the same flags AUTO_Turn clears when it records a turn. When the flag is false,
 * TURN_BTN_Disable finds the LBtn and RBtn objects and makes them unusable. Objects with any other
 * name do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class STOP_TURN : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
            if(this.gameObject.name.Equals("FirstRight"))
            {
               if(GeneralFunctions.instance.isFirstRight==false)
               {
                 TURN_BTN_Disable();
               }
                Debug.Log("Turn_Check_Right");
            }
            else if(this.gameObject.name.Equals("SecondRight"))
            {
              if(GeneralFunctions.instance.isSecondRight==false)
               {
                  TURN_BTN_Disable();
               }
            }
            else if(this.gameObject.name.Equals("ThirdRight"))
            {
              if(GeneralFunctions.instance.isThirdRight==false)
               {
                  TURN_BTN_Disable();
               }
            }
            else if(this.gameObject.name.Equals("FourthRight"))
            {
              if(GeneralFunctions.instance.isFourthRight==false)
               {
                 TURN_BTN_Disable();
               }
            }
            else if(this.gameObject.name.Equals("FirstLeft"))
            {
              if(GeneralFunctions.instance.isFirstLeft==false)
               {
                 TURN_BTN_Disable();
               }
                Debug.Log("Turn_Check_Left");
            }
            else if(this.gameObject.name.Equals("SecondLeft"))
            {
              if(GeneralFunctions.instance.isSecondLeft==false)
               {
                 TURN_BTN_Disable();
               }
            }
            else if(this.gameObject.name.Equals("ThirdLeft"))
            {
              if(GeneralFunctions.instance.isThirdLeft==false)
               {
                 TURN_BTN_Disable();
               }
            }
        }
    }
    /// <summary>
    /// Clearing both interactable and raycastTarget stops each button from reacting and from
    /// catching touches. A missing button is skipped. Nothing in this class turns the buttons back
    /// on.
    /// </summary>
    void TURN_BTN_Disable()
    {
        GameObject leftBtn = GameObject.Find("LBtn");
        if (leftBtn)
        {
           leftBtn.GetComponent<Button>().interactable = false;
            leftBtn.GetComponent<Image>().raycastTarget = false;
        }

        GameObject RightBtn = GameObject.Find("RBtn");
        if (RightBtn)
        {
           RightBtn.GetComponent<Button>().interactable = false;
            RightBtn.GetComponent<Image>().raycastTarget = false;
        }
    }
    void OnTriggerStay(Collider other)
    {

    }

    void OnTriggerExit(Collider other)
    {
    }
}
