using UnityEngine;

public class Signal_Missing : MonoBehaviour
{
    public GameObject Green_Light;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// If the green light is inactive when the train passes, the level fails with the reason
    /// "Signal Missed". That reason string is what Fail_Reason_TXT displays.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
             if(!Green_Light.activeSelf)
             {
                GameManager.isGameOver=true;
                GameManager.failReason="Signal Missed";
                GeneralFunctions.instance.gameOver();
                Debug.Log("Level Fail.......");
             }
             else
             {
                Debug.Log("Level Not Fail");
             }
            
        }
    }
}
