/*
 * Moves an AI train along path transforms and blinks a signal material. While isAITrainStart is
 * set, Update marks every coach's AI_Coach as running and advances the train one step through the
 * static Follow_Path. Passing the last point, or game over, marks the coaches stopped. A looping
 * coroutine swaps the signal's first material between index 0 and signal_index.
 * signalOnForUserTrain raises signal_index from 1 to 2 and switches the lights.
 */
using UnityEngine;
using System.Collections;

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
    /// Each pass takes one second in total, then starts a new copy of itself, so the blinking never
    /// ends.
    /// </summary>
    IEnumerator Matirial_DELAY()
    {
        yield return new WaitForSeconds(0.5f);

        mats[0] = Sig_NEW_Matirial[0];
        Signal_Obj.GetComponent<Renderer>().materials = mats;
        yield return new WaitForSeconds(0.5f);

        mats[0] = Sig_NEW_Matirial[signal_index];
        Signal_Obj.GetComponent<Renderer>().materials = mats;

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

        // This comes after the start block. Once the path is done it sets the coaches back to
        // stopped each frame, even while isAITrainStart is still true.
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

        currentPoint = Follow_Path(transform, path, currentPoint, Look_Obj, TurnSpeed, reachDistance);
    }

    /// <summary>
    /// One frame along the path points, for the AI train and its coaches alike; returns the point
    /// to head for next.
    /// </summary>
    public static int Follow_Path(Transform train, Transform[] path, int currentPoint, Transform Look_Obj, float TurnSpeed, float reachDistance)
    {
        float distance = 0;
        if(currentPoint < path.Length)
        {
            distance = Vector3.Distance(path[currentPoint].position, train.position);

            // Paths with fewer than five points are crossed at 75 units per second and longer ones
            // at 35, which is about 1.25 or 0.58 units per frame at 60 fps.
            if (path.Length < 5)
            {
                train.position = Vector3.MoveTowards(train.position, path[currentPoint].position, Time.deltaTime * 75.0f);
            }
            else
            {
                train.position = Vector3.MoveTowards(train.position, path[currentPoint].position, Time.deltaTime * 35.0f);
            }

            if(Look_Obj != null)
            {
                M_path(train, path[currentPoint], Look_Obj, TurnSpeed);
            }
            else
            {
                Quaternion relativePos = Quaternion.LookRotation(path[currentPoint].position - train.position);
                train.LookAt(path[currentPoint].transform);
            }
        }

        // This tests the distance measured before this frame's move, so with reachDistance 7 a
        // point 6.5 away counts as reached. Past the end the distance stays 0, so the index keeps
        // rising.
        if(distance <= reachDistance)
        {
            currentPoint++;
        }
        return currentPoint;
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
    /// Look_Obj serves as a scratch transform: it is placed on the train and aimed at the target.
    /// The train then turns toward that rotation by a fraction of deltaTime times TurnSpeed, about
    /// 0.05 per frame at speed 3 and 60 fps.
    /// </summary>
    static void M_path(Transform train, Transform target, Transform Look_Obj, float TurnSpeed)
    {
        Look_Obj.position = train.position;
        Look_Obj.LookAt(target);
        train.rotation = Quaternion.Lerp(train.rotation, Look_Obj.rotation, Time.deltaTime * TurnSpeed);
    }

    private void OnDrawGizmos()
    {
        iTween.DrawPath(path, Color.white);
    }
}
