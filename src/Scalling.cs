/*
 * Pulses the object's scale. It lerps Speed of the gap per frame toward 1.3 until x reaches 1.2,
 * then toward 1 until x drops to 1.05, so it never reaches either target.
 */
using UnityEngine;

public class Scalling : MonoBehaviour {

    bool Scaling;
    public float Speed = 0.025f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (Scaling)
        {
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1.3f, 1.3f, 1.3f), Speed);
            if(transform.localScale.x >= 1.2f)
            {
                Scaling = false;
            }
        }
        else
        {
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1f, 1f, 1f), Speed);
            if (transform.localScale.x <= 1.05f)
            {
                Scaling = true;
            }
        }
    }
}
