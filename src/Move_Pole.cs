/*
 * Moves this object up and down on its local y axis forever. Start records the starting height and
 * a target offset by value: downward by default, upward when down is cleared and up is set. A
 * coroutine then switches each second between easing toward the target and easing back to the
 * start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Move_Pole : MonoBehaviour
{
    float st;
    float end;
    public float value;
    private bool Move = true;
    
    public bool down=true;
    public bool up;
    // Start is called before the first frame update
    void Start()
    {
        st = transform.localPosition.y;
        if(down){
            // If both down and up are false, end stays 0, so the object eases toward local y 0.
            end = transform.localPosition.y - value;
        }
        else if(up){
            end = transform.localPosition.y + value;
        }
        StartCoroutine(Delay_Move());
    }

    // Update is called once per frame
    void Update()
    {
        if(Move)
        {
            // A Lerp factor of 0.1 each frame covers a tenth of the remaining gap, so the motion
            // slows near the target and its speed depends on frame rate.
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, st, transform.localPosition.z), 0.1f);
        }
        else
        {
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, end, transform.localPosition.z), 0.1f);
        }
    }

    IEnumerator Delay_Move()
    {
        yield return new WaitForSeconds(1);
        Move = false;
        yield return new WaitForSeconds(1);
        Move = true;
        StartCoroutine(Delay_Move());
    }
}
