/*
 * Starts the rain sound on load and turns the skybox material's _Rotation by 2 per second of game
 * time.
 */
using UnityEngine;

public class Sky_Rotation : MonoBehaviour {

    // Use this for initialization
    void Start () {
        GameObject SOUND = GameObject.Find("SOUND");

        if (SOUND)
        {
            SOUND.GetComponent<Sound_Manager>().Rain_Sound_Start();
        }
    }
	



	void Update () {

            RenderSettings.skybox.SetFloat("_Rotation", Time.time * 2);


    }
}
