/*
 * Makes a UI element flash. Update fades the alpha of its RawImage between 0 and 1, or, with
 * RAW_IMG off and TXT on, the alpha of its Text in a fixed yellow-green. When RAW_IMG_ON_OFF is
 * set, a self-restarting coroutine also toggles the RawImage on and off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Image_Open_Close : MonoBehaviour {

    public bool TXT;
    public bool RAW_IMG_ON_OFF;
    public bool RAW_IMG = true;

    void Start()
    {
        if (RAW_IMG_ON_OFF)
        {
            // OnEnable has already started one blink; it is stopped so that one loop runs.
            StopCoroutine("waitForBlink");
            StartCoroutine("waitForBlink");
        }
    }
    void OnEnable()
    {
        if (RAW_IMG_ON_OFF)
        {
            StartCoroutine("waitForBlink");
        }
    }
    void Update()
    {

        // PingPong over 1 gives a 2-second cycle: alpha is 0 at t=0, 1 at t=1 and 0 at t=2.
        float lerp = Mathf.PingPong(Time.time * 1, 1f);
        if (RAW_IMG == true)
        {
            GetComponent<RawImage>().color = new Color(GetComponent<RawImage>().color.r, GetComponent<RawImage>().color.g, GetComponent<RawImage>().color.b, lerp);
        }
        else if (TXT == true)
        {
            GetComponent<Text>().color = new Color(180f / 255f, 1f, 0f, lerp);
        }
    }

    IEnumerator waitForBlink()
    {

        yield return new WaitForSeconds(0.5f);
        GetComponent<RawImage>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        GetComponent<RawImage>().enabled = true;
        // Restarts itself by name, like its callers, so StopCoroutine with the same name can stop
        // it. Each cycle lasts 1 second, half of it hidden.
        StartCoroutine("waitForBlink");
    }

}
