/*
 * Blinks the object's Halo component on and off every half second, through a coroutine that
 * restarts itself; the object needs a Halo component.
 */
using UnityEngine;
using System.Collections;


public class RedLight : MonoBehaviour {


    // Use this for initialization
    void Start () {
        StartCoroutine("waitForsignalBlink");

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator waitForsignalBlink()
    {
        yield return new WaitForSeconds(0.5f);

        Behaviour halo = (Behaviour)GetComponent("Halo");
        halo.enabled = true;


        yield return new WaitForSeconds(0.5f);

        halo.enabled = false;

        StartCoroutine("waitForsignalBlink");




    }
}
