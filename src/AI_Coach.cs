using UnityEngine;
using System.Collections;

/// <summary>
/// One coach of an AI train. AITrainScript switches isAIStart on while its train runs; the coach
/// then follows its own path points through AITrainScript.Follow_Path, and stands still otherwise.
/// </summary>
public class AI_Coach : MonoBehaviour {
    [HideInInspector]public bool isAIStart;
    public Transform[] path;
    public Transform Look_Obj;

    private int currentPoint = 0;
    private float reachDistance = 7.0f;
    private float TurnSpeed = 3.0f;

    // Update is called once per frame
    void Update () 
    {
        if (isAIStart == false)
            return;

        // The same path-following as the AI engine, so the coaches keep their places behind it.
        currentPoint = AITrainScript.Follow_Path(transform, path, currentPoint, Look_Obj, TurnSpeed, reachDistance);
    }

    private void OnDrawGizmos()
    {
        iTween.DrawPath(path, Color.white);
    }
}
