/*
 * Plays one pose on a character's Animation component, chosen in Start by the first true flag in a
 * fixed order, with idlestand1 as the fallback. When Walk is chosen, a coroutine flips the
 * direction every 9 seconds. Meanwhile Update moves the character at 2 units per second along its
 * local forward or back axis.
 */
using UnityEngine;
using System.Collections;

public class NEW_Anim_Char_1 : MonoBehaviour {

    public bool Standing_talk;
    public bool Walk;
    public bool idle_standing1;
    public bool idle_standing2;
    public bool Phone_Talk;
    public bool Standing_anger;

    private Vector3 characterPos;
    private bool isForward = true;
    private float Get_Scale;

    // Use this for initialization
    void Start () {

        characterPos = base.gameObject.transform.position;
        // All three axes later take this starting z scale, so a non-uniform scale becomes uniform
        // once walking begins.
        Get_Scale = base.transform.localScale.z;

        if (Standing_talk)
        {
            GetComponent<Animation>().Play("stand_talk");
        }
        else if (Walk)
        {
            GetComponent<Animation>().Play("walk");
            StartCoroutine("waitFor_Walk");
        }
        else if (idle_standing1)
        {
            GetComponent<Animation>().Play("idlestand1");
        }
        else if (idle_standing2)
        {
            GetComponent<Animation>().Play("idlestand2");
        }
        else if (Phone_Talk)
        {
            GetComponent<Animation>().Play("talk_phone");
        }
        else if (Standing_anger)
        {
            GetComponent<Animation>().Play("stand_anger");
        }
        else
        {
            GetComponent<Animation>().Play("idlestand1");
        }
    }

    // Update is called once per frame
    void Update () {

        // This checks only Walk, so if Standing_talk is also set the character still moves. The
        // flip coroutine never starts in that case, so it keeps going forward.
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

            // Negating z mirrors the model when it walks back, so it faces the way it moves.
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
        // Random.Range with equal integer bounds returns that bound, so the wait is always 9
        // seconds, an 18-unit leg each way.
        int RR = Random.Range(9, 9);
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
