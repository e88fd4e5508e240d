using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A trigger that runs the scene's list of calls when the train enters it: the signal and turn
/// notices and the tunnel camera.
/// </summary>
public class Train_Enter_Event : MonoBehaviour
{
    public UnityEvent On_Train_Enter = new UnityEvent();

    void OnTriggerEnter(Collider other)
    {
        // Only "Train" reacts, as on the other trigger scripts.
        if (other.gameObject.name.Equals("Train"))
        {
            On_Train_Enter.Invoke();
        }
    }
}
