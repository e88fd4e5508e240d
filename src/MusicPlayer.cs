using UnityEngine;

/// <summary>
/// Plays the scene's background music and exposes the last started instance through a static field.
/// </summary>
public class MusicPlayer : MonoBehaviour
{
    public static MusicPlayer instance;

    public AudioClip[] totalMusic;

    AudioSource audio;


    // Start is called before the first frame update
    void Start()
    {
        instance = this;

        audio = new AudioSource();

        // The clip is played from the AudioSource on this object, so that component must be
        // present.
        audio = gameObject.GetComponent<AudioSource>();

        audio.Play();


        // Rain Sound Stop when Loading Scene 

        GameObject SOUND = GameObject.Find("SOUND");

        // The "SOUND" object may be absent in some scenes, so rain is stopped only when it is
        // found.
        if(SOUND)
        {
            SOUND.GetComponent<Sound_Manager>().Rain_Sound_Stop();
        }



    }


    public void musicPlayerOnOff()
    {
        if (GameManager.isMusicOnOff() == false)
        {
            audio.Pause();
        }

        else if (totalMusic.Length != 0)
        {
            // Assigning the clip stops the source, so music starts again from the first clip in
            // totalMusic.
            audio.clip = totalMusic[0];
            audio.Play();
        }
    }

    public void loadingSceneMusic()
    {
        if (GameManager.isMusicOnOff() == false)
        {
            audio.Pause();
        }

        else if (totalMusic.Length != 0)
        {
            // Loading music uses the second entry, so totalMusic needs at least two clips.
            audio.clip = totalMusic[1];
            audio.Play();
        }
    }
}
