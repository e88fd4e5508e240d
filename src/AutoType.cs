/*
 * Reveals a UI Text's string one character at a time whenever the object is enabled, showing
 * Wait_Obj while it types and hiding it after the last character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoType : MonoBehaviour {
    public GameObject Wait_Obj;
    private string message;
    /// <summary>
    /// Delay after each character's one-frame wait, so a 10-letter message takes about 0.3 seconds
    /// plus ten frames.
    /// </summary>
    private float letterPause = 0.03f;

    // Use this for initialization
    void Start () {
		
	}

    private void OnEnable()
    {	
        if (Wait_Obj != null)
        {
            Wait_Obj.SetActive(true);
        }
        // Captures whatever text is present at each enable, then clears it so the coroutine can
        // rebuild it.
        message = GetComponent<Text>().text;
        GetComponent<Text>().text = string.Empty;
        StartCoroutine(TypeText());
    }

    IEnumerator TypeText()
    {
        foreach (char letter in message.ToCharArray())
        {
            GetComponent<Text>().text += letter;
            // Each letter waits one frame, then letterPause seconds.
            yield return 0;
            yield return new WaitForSeconds(letterPause);
        }
        if (Wait_Obj != null)
        {
            Wait_Obj.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
