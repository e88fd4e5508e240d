/*
 * When the object named Train enters this trigger, Rain_START shows the rain particle object and
 * starts the rain sound, and Rain_STOP hides it and stops the sound. The two flags are checked
 * independently, so with both set the rain starts and then stops in the same call.
 */
using UnityEngine;

public class Rain_StartStop : MonoBehaviour
{
    public bool Rain_START;
    public bool Rain_STOP;
    public GameObject Rain_Particle_Obj;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
             if(Rain_START)
             {
                // The sound changes only when a particle object is assigned, so sound and visuals
                // stay in step.
                if(Rain_Particle_Obj != null)
                {
                    Rain_Particle_Obj.SetActive(true);
                
                GameObject Sound_obj = GameObject.Find("SOUND");
	            if(Sound_obj)
	            {
					Sound_obj.GetComponent<Sound_Manager>().Rain_Sound_Start();
	            }
                }
             }
             if(Rain_STOP)
             {
                if(Rain_Particle_Obj != null)
                {
                    Rain_Particle_Obj.SetActive(false);
                GameObject Sound_obj = GameObject.Find("SOUND");
	            if(Sound_obj)
	            {
					Sound_obj.GetComponent<Sound_Manager>().Rain_Sound_Stop();
	            }
                }
             }
        }
    }
    void OnTriggerStay(Collider other)
    {

    }

    void OnTriggerExit(Collider other)
    {
    }
}
