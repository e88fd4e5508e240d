/*
 * When the object named Train enters this trigger, records which turn of an ordered chain of right
 * or left turns was taken. A step needs its GeneralFunctions.instance flag still set. Every step
 * after the first also needs the previous turn already recorded in GameManager. A recorded step
 * sets the GameManager flag, saves its PlayerPrefs key as 1 and clears the GeneralFunctions flag,
 * so the same step cannot be recorded twice.
 */
using UnityEngine;

public class AUTO_Turn : MonoBehaviour
{
    public bool Left_TURN;
    public bool Right_TURN;
    

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
            // Right_TURN is checked first, so if both flags are set in the inspector only the
            // right chain runs.
            if (Right_TURN)
            {
              // At most one step is recorded per entry, the first whose conditions hold. For
              // example, if the first right is already recorded and isSecondRight is still true,
              // this entry records the second right.
              if (GeneralFunctions.instance.isFirstRight == true)
              { GameManager.isFirstRightTurn = true; PlayerPrefs.SetInt("FIRST_RT", 1); GeneralFunctions.instance.isFirstRight = false; }
              else if (GeneralFunctions.instance.isSecondRight==true && GameManager.isFirstRightTurn==true)
              { GameManager.isSecondRightTurn = true; PlayerPrefs.SetInt("SECOND_RT", 1); GeneralFunctions.instance.isSecondRight = false; }
              else if (GeneralFunctions.instance.isThirdRight==true && GameManager.isSecondRightTurn==true)
              { GameManager.isThridRightTurn = true; PlayerPrefs.SetInt("THIRD_RT", 1); GeneralFunctions.instance.isThirdRight = false; }
              else if (GeneralFunctions.instance.isFourthRight==true && GameManager.isThridRightTurn==true)
              { GameManager.isFourthRightTurn = true; PlayerPrefs.SetInt("FORTH_RT", 1); GeneralFunctions.instance.isFourthRight = false; }

            }
            else if (Left_TURN)
            {
                if (GeneralFunctions.instance.isFirstLeft==true)
                { GameManager.isFirstLeftTurn = true; PlayerPrefs.SetInt("FIRST_LT", 1); GeneralFunctions.instance.isFirstLeft = false; }
                else if (GameManager.isFirstLeftTurn==true && GeneralFunctions.instance.isSecondLeft==true)
                { GameManager.isSecondLeftTurn = true; PlayerPrefs.SetInt("SECOND_LT", 1); GeneralFunctions.instance.isSecondLeft = false; }
                else if (GeneralFunctions.instance.isThirdLeft==true && GameManager.isSecondLeftTurn==true)
                { GameManager.isThirdLeftTurn = true; PlayerPrefs.SetInt("THIRD_LT", 1); GeneralFunctions.instance.isThirdLeft = false; }
            }

            
        }
    }
}
