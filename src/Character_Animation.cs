/*
 * Picks one clip for the Animation component from a set of flags and plays it at Start and, for
 * objects marked TrainSelectScreen, again on each enable. A walking character also moves along its
 * local forward axis at 2 units per second in Update. A self-restarting coroutine flips the shared
 * isForward flag every nine seconds, and Update reads that flag to choose the direction and mirror
 * the model's z scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Character_Animation : MonoBehaviour
{
    public bool Setting;

    public bool Setting_Talk;

    public bool Idle;

    public bool Stand_Talk;

    public bool Mitting;

    public bool Phone_Talk;

    public bool Walk;


    Vector3 characterPos;

    float Get_Scale;

    public bool TrainSelectScreen;


    bool isForward = true;

    private void Start()
    {
        characterPos = this.gameObject.transform.position;

        // Only the z component is kept, and Update writes it to all three axes while walking, so a
        // start scale of (1, 2, 3) becomes (3, 3, 3) or (3, 3, -3).
        Get_Scale = this.transform.localScale.z;

        // Flags are tested in this order and the first true one wins. With both Idle and Walk set,
        // the character plays idle and no direction coroutine starts, though Update still moves it
        // forward. With no flag set, it idles.
        if (Setting == true)
        {
            GetComponent<Animation>().Play("sitting");
        }
        else if(Setting_Talk == true)
        {
            GetComponent<Animation>().Play("sit_talk");
        }
        else if (Idle == true)
        {
            GetComponent<Animation>().Play("idle");
        }
        else if (Stand_Talk == true)
        {
            GetComponent<Animation>().Play("talk");
        }
        else if (Mitting == true)
        {
            GetComponent<Animation>().Play("meeting");
        }
        else if (Phone_Talk == true)
        {
            GetComponent<Animation>().Play("talk_on_phone");
        }

        else if (Walk == true)
        {
            GetComponent<Animation>().Play("walking");

            // Started by string name so it can be stopped by the same name: one that OnEnable
            // already started is stopped, so only one walk runs.
            StopCoroutine("waitFor_Walk");
            StartCoroutine("waitFor_Walk");
            
        }

        else
        {
            GetComponent<Animation>().Play("idle");
        }


    }

    private void OnEnable()
    {
        if (TrainSelectScreen == true)
        {
            if (Setting == true)
            {
                GetComponent<Animation>().Play("sitting");
            }
            else if (Setting_Talk == true)
            {
                GetComponent<Animation>().Play("sit_talk");
            }
            else if (Idle == true)
            {
                GetComponent<Animation>().Play("idle");
            }
            else if (Stand_Talk == true)
            {
                GetComponent<Animation>().Play("talk");
            }
            else if (Mitting == true)
            {
                GetComponent<Animation>().Play("meeting");
            }
            else if (Phone_Talk == true)
            {
                GetComponent<Animation>().Play("talk_on_phone");
            }

            else if (Walk == true)
            {
                GetComponent<Animation>().Play("walking");

                // Start stops this one and launches its own, so an object enabled at load
                // runs a single walk.
                StartCoroutine("waitFor_Walk");

            }

            else
            {
                GetComponent<Animation>().Play("idle");
            }
        }
    }

    void Update()
    {
        if (Walk == true)
        {
            if (isForward == true)
            {
                this.gameObject.transform.Translate(Vector3.forward * Time.deltaTime * 2f);
            }
            else if (isForward == false)
            {
                this.gameObject.transform.Translate(Vector3.back * Time.deltaTime * 2f);
            }


            if (isForward == true)
            {
                this.gameObject.transform.localScale= new Vector3(Get_Scale, Get_Scale, Get_Scale);
            }

            else if (isForward == false)
            {
                // A negative z scale mirrors the model along its depth so it faces the way it
                // walks back.
                this.gameObject.transform.localScale = new Vector3(Get_Scale, Get_Scale, -Get_Scale);
            }

        }
    }


    IEnumerator waitFor_Walk()
    {
        // The int overload of Random.Range excludes its maximum, so RR is always 9 and each leg
        // lasts nine seconds.
        int RR = Random.Range(9, 10);
        yield return new WaitForSeconds(RR);
        if (isForward == true)
        {
            isForward = false;
        }
        else
        {
            isForward = true;
        }

        // Each run schedules the next before ending, so the direction keeps toggling for as long
        // as the object stays enabled.
        StartCoroutine("waitFor_Walk");
    }



}
