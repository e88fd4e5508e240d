using UnityEngine;
using System.Collections;

/// <summary>
/// One coach of an AI train. AITrainScript switches isAIStart on while its train runs; the coach
/// then follows its own path points the way the AI engine follows its path, and stands still
/// otherwise.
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

        float distance = 0;
        if(currentPoint < path.Length)
        {
            distance = Vector3.Distance(path[currentPoint].position, this.gameObject.transform.position);

            // The same speeds as the AI engine, so the coaches keep their places behind it.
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
                this.gameObject.transform.LookAt(path[currentPoint].transform);
            }
        }

        if(distance <= reachDistance)
        {
            currentPoint++;
        }
    }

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
