/*
 * Plays one pose on a character's Animation component, chosen in Start by the first true flag
 * among ten. When none is set it falls back to stand_talk, the same clip as the stand_talk flag.
 * When walk is chosen, a coroutine reverses the direction every 9 seconds. Update moves the
 * character along its local axis at 2 units per second and mirrors its z scale while it moves
 * back.
 */
using UnityEngine;
using System.Collections;

public class NEW_Anim_Char_5 : MonoBehaviour {

    public bool seat_on_floor1;
    public bool seat_on_floor2;
    public bool walk;
    public bool dancing1;
    public bool dancing2;
    public bool seat_talk;
    public bool stand_talk;
    public bool seat_idle;
    public bool seat_floor_idle;
    public bool laying_on_ground_idle;

    Vector3 characterPos;
    bool isForward = true;
    float Get_Scale;

    // Use this for initialization
    void Start () {

        characterPos = base.gameObject.transform.position;
        // This z value is applied to all three axes while walking, so a non-uniform starting scale
        // becomes uniform.
        Get_Scale = base.transform.localScale.z;

        // Order matters: the floor-sitting flags are tested before walk. If one of them is also
        // true, the walk coroutine never starts even though Update still moves the character.
        if(seat_on_floor1)
        {
            GetComponent<Animation>().Play("seat_on_floor1");
        }
        else if (seat_on_floor2)
        {
            GetComponent<Animation>().Play("seat_on_floor2");
        }
        else if (walk)
        {
            GetComponent<Animation>().Play("walk");
            StartCoroutine("waitFor_Walk");
        }
        else if (dancing1)
        {
            GetComponent<Animation>().Play("dancing1");
        }
        else if (dancing2)
        {
            GetComponent<Animation>().Play("dancing2");
        }
        else if (seat_talk)
        {
            GetComponent<Animation>().Play("seat_talk");
        }
        else if (stand_talk)
        {
            GetComponent<Animation>().Play("stand_talk");
        }
        else if (seat_idle)
        {
            GetComponent<Animation>().Play("seat_idle");
        }
        else if (seat_floor_idle)
        {
            GetComponent<Animation>().Play("seat_floor_idle");
        }
        else if (laying_on_ground_idle)
        {
            GetComponent<Animation>().Play("laying_on_ground_idle");
        }
        else
        {
            GetComponent<Animation>().Play("stand_talk");
        }
    }

    // Update is called once per frame
    void Update () {
        if (walk)
        {
            if (isForward)
            {
                base.gameObject.transform.Translate(Vector3.forward * Time.deltaTime * 2.0f);
            }
            else if (!isForward)
            {
                base.gameObject.transform.Translate(Vector3.back * Time.deltaTime * 2.0f);
            }

            // A negative z scale flips the model while it walks back, so it faces the direction of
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
        // With integer bounds the upper one is excluded, so this is always 9. Each leg is 9
        // seconds at 2 units per second, which is 18 units.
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
