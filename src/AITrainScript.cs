using UnityEngine;
using System.Collections;

/// <summary>
/// Moves this object along the path points in order, switching its coaches on while running and off
/// at the end of the path or on game over.
/// </summary>
public class AITrainScript : MonoBehaviour {
    public static AITrainScript instance;
    public Transform[] path;
    public GameObject redLight;
    public GameObject greenLight;
    [HideInInspector]public bool isAITrainStart;
    
    private int currentPoint = 0;
    private float reachDistance = 7.0f;
    public Transform Look_Obj;
    private float TurnSpeed = 3.0f;
    public GameObject[] Coach;
    private int signal_index = 1;

    public GameObject Signal_Obj;
    private Material[] mats;
    public Material[] Sig_NEW_Matirial;

    // Use this for initialization
    void Start () 
    {
        instance = this;
        isAITrainStart = false;

        if(Signal_Obj != null)
        {
            mats = Signal_Obj.GetComponent<Renderer>().materials;
            StartCoroutine(Matirial_DELAY());
        }
    }

    /// <summary>
    /// Blinks the signal by swapping the first material every half second, alternating slot 0 with
    /// the slot picked by signal_index.
    /// </summary>
    IEnumerator Matirial_DELAY()
    {
        yield return new WaitForSeconds(0.5f);

        mats[0] = Sig_NEW_Matirial[0];
        Signal_Obj.GetComponent<Renderer>().materials = mats;
        yield return new WaitForSeconds(0.5f);

        // Once signalOnForUserTrain sets signal_index to 2, the blink alternates with slot 2
        // instead of slot 1.
        mats[0] = Sig_NEW_Matirial[signal_index];
        Signal_Obj.GetComponent<Renderer>().materials = mats;

        // Each pass starts a fresh copy of itself, so the blink runs for the life of the object.
        StartCoroutine(Matirial_DELAY());
    }

    // Update is called once per frame
    void Update () 
    {
        if (isAITrainStart == true)
        {
            for(int ss = 0; ss < Coach.Length;ss++)
            {
                Coach[ss].GetComponent<AI_Coach>().isAIStart = true;
            }
        }

        // Past the last point the coaches are switched off, but the first block above switches
        // them on again each frame while isAITrainStart stays true.
        if(path.Length <= currentPoint)
        {
            for (int ss = 0; ss < Coach.Length; ss++)
            {
                Coach[ss].GetComponent<AI_Coach>().isAIStart = false;
            }
        }

        if (GameManager.isGameOver == true)
        {
            isAITrainStart = false;
            for (int ss = 0; ss < Coach.Length; ss++)
            {
                Coach[ss].GetComponent<AI_Coach>().isAIStart = false;
            }
        }

        if (isAITrainStart == false)
            return;

        // Distance stays 0 once the path is used up, so currentPoint keeps growing by one each
        // frame while the train is still running.
        float distance = 0;
        if(currentPoint < path.Length)
        {
            distance = Vector3.Distance(path[currentPoint].position, this.gameObject.transform.position);

            // Short paths of fewer than 5 points move at 75 units a second, longer ones at 35.
            if (path.Length < 5)
            {
                this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, path[currentPoint].position, Time.deltaTime * 75.0f);
            }
            else
            {
                this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, path[currentPoint].position, Time.deltaTime * 35.0f);
            }

            if(Look_Obj != null)
            {
                M_path();
            }
            else
            {
                Quaternion relativePos = Quaternion.LookRotation(path[currentPoint].position - this.gameObject.transform.position);
                this.gameObject.transform.LookAt(path[currentPoint].transform);
            }
        }

        // A point counts as reached within 7 units, so the train turns toward the next point
        // before touching this one.
        if(distance <= reachDistance)
        {
            currentPoint++;
        }
    }

    public void signalOnForUserTrain()
    {
        signal_index = 2;

        Debug.Log("Green_Light");
        if(redLight != null)
            redLight.SetActive(false);

        if (greenLight)
            greenLight.SetActive(true);
    }

    /// <summary>
    /// Look_Obj is placed on the train and aimed at the target, and the train then turns toward
    /// that aim at a rate set by TurnSpeed instead of snapping.
    /// </summary>
    void M_path()
    {
        this.Look_Obj.position = this.gameObject.transform.position;
        Look_Obj.LookAt((path[currentPoint]).transform);
        transform.rotation = Quaternion.Lerp(transform.rotation, this.Look_Obj.rotation, Time.deltaTime * this.TurnSpeed);
    }

    private void OnDrawGizmos()
    {
        iTween.DrawPath(path, Color.white);
    }
}
