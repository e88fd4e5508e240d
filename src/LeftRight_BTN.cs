/*
 * Keeps a three-way turn selector in the PlayerPrefs key TURN_GEAR (0 none, 1 left, 2 right),
 * which Start resets to 0 and the two button handlers toggle. Each frame, Update shows the
 * matching gear texture. While a turn is selected, it also records the next pending turn of that
 * direction in sequence: it sets the GameManager flag, clears the GeneralFunctions flag and writes
 * a PlayerPrefs marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeftRight_BTN : MonoBehaviour {

    private bool BTN_PRESS;
    public RawImage GEAR_RAW;
    public Texture[] Gear_Img;
    void Start()
    {
        PlayerPrefs.SetInt("TURN_GEAR", 0);
      
    }
    // Update is called once per frame
    void Update()
    {
        // Gear_Img is indexed by the TURN_GEAR value; any other value shows image 0.
        if (PlayerPrefs.GetInt("TURN_GEAR") == 1)
        {
            GEAR_RAW.texture = Gear_Img[1];
        }
        else if (PlayerPrefs.GetInt("TURN_GEAR") == 2)
        {
            GEAR_RAW.texture = Gear_Img[2];
        }
        else
        {
            GEAR_RAW.texture = Gear_Img[0];
        }

        // The else-if chain records at most one right turn per frame, and each later turn needs
        // the previous GameManager flag. With isFirstRight and isSecondRight both set, the first
        // frame records FIRST_RT and the next frame records SECOND_RT.
        if (PlayerPrefs.GetInt("TURN_GEAR") == 2)
        {
            if (GeneralFunctions.instance.isFirstRight)
            {

                GameManager.isFirstRightTurn = true;
                GeneralFunctions.instance.isFirstRight = false;
                PlayerPrefs.SetInt("FIRST_RT", 1);
            }
            else if (GeneralFunctions.instance.isSecondRight && GameManager.isFirstRightTurn)
            {
                GameManager.isSecondRightTurn = true;
                GeneralFunctions.instance.isSecondRight = false;
                PlayerPrefs.SetInt("SECOND_RT", 1);
            }
            else if (GeneralFunctions.instance.isThirdRight && GameManager.isSecondRightTurn)
            {
                GameManager.isThridRightTurn = true;
                GeneralFunctions.instance.isThirdRight = false;
                PlayerPrefs.SetInt("THIRD_RT", 1);
            }
            else if (GeneralFunctions.instance.isFourthRight && GameManager.isThridRightTurn)
            {
                GameManager.isFourthRightTurn = true;
                GeneralFunctions.instance.isFourthRight = false;
                PlayerPrefs.SetInt("FORTH_RT", 1);
            }
        }

        // Left turns follow the same chain but stop at three.
        if (PlayerPrefs.GetInt("TURN_GEAR") == 1)
        {
            if (GeneralFunctions.instance.isFirstLeft)
            {

                GameManager.isFirstLeftTurn = true;
                GeneralFunctions.instance.isFirstLeft = false;
                PlayerPrefs.SetInt("FIRST_LT", 1);
            }
            else if (GameManager.isFirstLeftTurn && GeneralFunctions.instance.isSecondLeft)
            {
                GameManager.isSecondLeftTurn = true;
                GeneralFunctions.instance.isSecondLeft = false;
                PlayerPrefs.SetInt("SECOND_LT", 1);
            }
            else if (GeneralFunctions.instance.isThirdLeft && GameManager.isSecondLeftTurn)
            {
                GameManager.isThirdLeftTurn = true;
                GeneralFunctions.instance.isThirdLeft = false;
                PlayerPrefs.SetInt("THIRD_LT", 1);
            }
        }

    }
    public void Point_Down()
    {
        BTN_PRESS = true;
    }
    public void Point_UP()
    {
        BTN_PRESS = false;
    }
    /// <summary>
    /// From neutral this selects left. Pressing it while either turn is selected returns to neutral
    /// rather than switching sides.
    /// </summary>
    public void BT_Left_Turn()
    {
        if (PlayerPrefs.GetInt("TURN_GEAR") == 0)
        {
            PlayerPrefs.SetInt("TURN_GEAR", 1);
        }
        else if (PlayerPrefs.GetInt("TURN_GEAR") == 1)
        {
            PlayerPrefs.SetInt("TURN_GEAR", 0);
        }
        else if (PlayerPrefs.GetInt("TURN_GEAR") == 2)
        {
            PlayerPrefs.SetInt("TURN_GEAR", 0);
        }


    }
    /// <summary>
    /// Mirror of BT_Left_Turn: neutral goes to right, and any selection goes back to 0.
    /// </summary>
    public void BT_Right_Turn()
    {
        if (PlayerPrefs.GetInt("TURN_GEAR") == 0)
        {
            PlayerPrefs.SetInt("TURN_GEAR", 2);
        }
        else if (PlayerPrefs.GetInt("TURN_GEAR") == 1)
        {
            PlayerPrefs.SetInt("TURN_GEAR", 0);
        }
        else if (PlayerPrefs.GetInt("TURN_GEAR") == 2)
        {
            PlayerPrefs.SetInt("TURN_GEAR", 0);
        }


    }
  
}
