/*
 * Plays one pose on a character's Animation component, chosen in Start by the first true flag in a
 * fixed order. The idle_standing1 flag and the fallback both play stand_idle. When Walk is chosen,
 * a coroutine flips the direction every 9 seconds while Update moves the character at 2 units per
 * second along its local axis.
 */
using UnityEngine;
using System.Collections;

public class NEW_Anim_Char_2 : MonoBehaviour {

    public bool Walk;
    public bool Standing_talk;
    public bool Phone_Talk;
    public bool seat_idle;
    public bool idle_standing1;
    public bool stand_steel_pos;

    Vector3 characterPos;
    bool isForward = true;
    float Get_Scale;

    // Use this for initialization
    void Start () {

        characterPos = base.gameObject.transform.position;
        // All three axes later take this z value, so a non-uniform starting scale becomes uniform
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
            GetComponent<Animation>().Play("stand_idle");
        }
        else if (seat_idle)
        {
            GetComponent<Animation>().Play("seat_idle");
        }
        else if (Phone_Talk)
        {
            GetComponent<Animation>().Play("talk_phone");
        }
        else if (stand_steel_pos)
        {
            GetComponent<Animation>().Play("stand_steel_pos");
        }
        else
        {
            GetComponent<Animation>().Play("stand_idle");
        }
    }

    // Update is called once per frame
    void Update () {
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

            // Negating z mirrors the model while it walks back, so it faces its direction of
            // travel.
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
        // The integer overload of Random.Range excludes its upper bound, so (9, 10) always gives
        // 9. At 2 units per second that makes each leg 18 units long.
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
