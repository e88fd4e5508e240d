/*
 * Pulses scale like Scalling while sliding along local x between the start position and a point
 * Distance away. It grows toward 1.3 while heading back to the start and shrinks toward 1 while
 * heading out. Only the scale thresholds 1.2 and 1.05 decide when the phase flips, so the position
 * may turn before reaching either end.
 */
using UnityEngine;

public class Scalling_Move : MonoBehaviour {

    bool Scaling;
    float st, end;
    public float Distance = 20f ,Speed = 0.025f;
    bool Move=true;
    public bool right;
    public bool Left = true;
    // Use this for initialization
    void Start () {
       
        st = transform.localPosition.x;

        // If neither Left nor right is set, end stays at local x 0.
        if (Left)
        {
            end = transform.localPosition.x + Distance;
        }
        else if (right)
        {
            end = transform.localPosition.x - Distance;
        }
    }

    // Update is called once per frame
    void Update() {
        if (Scaling)
        {
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1.3f, 1.3f, 1.3f), Speed);

            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(st,transform.localPosition.y, transform.localPosition.z), Speed);

            if (transform.localScale.x >= 1.2f)
            {
                Scaling = false;
            }
        }
        else
        {
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1f, 1f, 1f), Speed);

            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(end, transform.localPosition.y, transform.localPosition.z), Speed);
            if (transform.localScale.x <= 1.05f)
            {
                Scaling = true;
            }
        }
    }
}
