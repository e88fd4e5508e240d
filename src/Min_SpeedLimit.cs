using UnityEngine;

/// <summary>
/// Raises the game's minimum speed limit when the train enters this trigger zone.
/// </summary>
public class Min_SpeedLimit : MonoBehaviour
{
    public int Min_Speed_Limit;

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
        // Matches on the exact object name, so a train object renamed or suffixed with "(Clone)"
        // will not trigger this.
        if (other.gameObject.name.Equals("Train"))
        {
            GameManager.speedLimit_Min = Min_Speed_Limit;
        }
    }


}
