/*
 * Spins the object every frame about one axis, chosen with Z first, then Y, then X, by Speed
 * degrees per frame. Left gives the positive direction and right the negative. When
 * Random_Rotation is set, a coroutine flips the direction every few seconds.
 */
using UnityEngine;
using System.Collections;

public class Rotate_OBJ : MonoBehaviour {

    public bool Rot_Y=false,Rot_X=false;
    public bool right;
    public bool Random_Rotation;
    public float Speed = 2;
    public bool Left = true,Rot_Z=true;
    int DelayTime = 2;

  

	// Use this for initialization
	void Start () {
        // Int Range excludes 6, so each delay is 2 to 5 whole seconds.
        DelayTime = Random.Range(2, 6);

       if(Random_Rotation)StartCoroutine(Circle_LeftRight());
	}
	
	// Update is called once per frame
	void Update () {

        if (Rot_Z)
        {
            if (Left)
            {
                // Rotation is per frame and not scaled by deltaTime, so turn speed follows the
                // frame rate.
                transform.Rotate(0, 0, Speed);
            }
            else if (right)
            {
                transform.Rotate(0, 0, -Speed);
            }
        }
        else if(Rot_Y)
        {
            if (Left)
            {
                transform.Rotate(0, Speed, 0);
            }
            else if (right)
            {
                transform.Rotate(0, -Speed, 0);
            }
        }
        else if (Rot_X)
        {
            if (Left)
            {
                transform.Rotate(Speed, 0, 0);
            }
            else if (right)
            {
                transform.Rotate(-Speed, 0, 0);
            }
        }




	}

    IEnumerator Circle_LeftRight()
    {
        yield return new WaitForSeconds(DelayTime);
        DelayTime = Random.Range(2, 6);

        if (Left)
        {
            Left = false;
            right = true;
        }
        else
        {
            Left = true;
            right = false;
        }
        StartCoroutine(Circle_LeftRight());
    }


}
