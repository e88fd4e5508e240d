/*
 * Plays one pose on a character's Animation component, chosen in Start by the first true flag
 * among seven, with idle_stand as the fallback. When Walk is chosen, a coroutine reverses the
 * direction every 9 seconds. Update moves the character at 2 units per second along its local
 * forward or back axis and mirrors it on z when it goes back.
 */
using UnityEngine;
using System.Collections;

public class NEW_Anim_Char_3 : MonoBehaviour {

    public bool Standing_talk;
    public bool Walk;
    public bool idle_standing1;
    public bool sleeping_on_banch;
    public bool idle_seating;
    public bool laughing_seating;
    public bool laying_on_banch;

    Vector3 characterPos;
    bool isForward = true;
    float Get_Scale;

    // Use this for initialization
    void Start () {

        characterPos = base.gameObject.transform.position;
        // This z value is reused for all three axes while walking, so x and y are overwritten by
        // it.
        Get_Scale = base.transform.localScale.z;

        if (Standing_talk)
        {
            GetComponent<Animation>().Play("stand_tank");
        }
        else if (Walk)
        {
            GetComponent<Animation>().Play("walk");
            StartCoroutine("waitFor_Walk");
        }
        else if (idle_standing1)
        {
            GetComponent<Animation>().Play("idle_stand");
        }
        else if (sleeping_on_banch)
        {
            GetComponent<Animation>().Play("sleeping_on_banch");
        }
        else if (idle_seating)
        {
            GetComponent<Animation>().Play("idle_seating");
        }
        else if (laughing_seating)
        {
            GetComponent<Animation>().Play("laughing_seating");
        }
        else if (laying_on_banch)
        {
            GetComponent<Animation>().Play("laying_on_banch");
        }
        else
        {
            GetComponent<Animation>().Play("idle_stand");
        }
    }

    // Update is called once per frame
    void Update () {

        // Only Walk is checked here. If Standing_talk is also true, the walk coroutine was never
        // started, so the character moves forward without turning.
        if (Walk)
        {
            if (isForward)
            {
                base.gameObject.transform.Translate(Vector3.forward * Time.deltaTime * 2.0f);
            }
            else if (!isForward)
            {
                base.gameObject.transform.Translate(Vector3.back * Time.deltaTime * 2.0f);
            }

            if (isForward)
            {
                base.gameObject.transform.localScale = new Vector3(Get_Scale, Get_Scale, Get_Scale);
            }
            else if (!isForward)
            {
                base.gameObject.transform.localScale = new Vector3(Get_Scale, Get_Scale, -Get_Scale);
            }
        }
    }
    IEnumerator waitFor_Walk()
    {
        // With integer bounds the upper one is excluded, so this always waits 9 seconds, making
        // each leg 18 units.
        int RR = Random.Range(9, 10);
        yield return new WaitForSeconds(RR);
        if (isForward)
        {
            isForward = false;
        }
        else
        {
            isForward = true;
        }
        StartCoroutine("waitFor_Walk");
    }
}
