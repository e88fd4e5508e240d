using UnityEngine;
using System.Collections;

/// <summary>
/// Eases back and forth along local x between the start position and a point Distance away.
/// </summary>
public class MoveObject : MonoBehaviour {


	public float Distance = 20f,delay_Time = 0.4f,Speed = 5f;
	float st,end;
    public bool right;
    private bool Move = true;
    public bool Left = true;
	// Use this for initialization
	void Start () {

		st =transform.localPosition.x;

		// If neither Left nor right is set, end stays at 0.
		if (Left) {
			end = transform.localPosition.x + Distance;
		} else if (right) {
            end = transform.localPosition.x - Distance;
        }

		// OnEnable has already started one; it is stopped so that one toggle runs.
		StopCoroutine ("Delay_Move");
		StartCoroutine ("Delay_Move");
	}

	void OnEnable()
	{
		// Disabling the script does not stop its coroutine, so the running one is stopped here.
		StopCoroutine ("Delay_Move");
		StartCoroutine ("Delay_Move");
	}

	// Update is called once per frame
	void Update () {

        if (Move) {
			// Lerping by deltaTime*Speed closes a share of the gap each frame, so the motion eases
			// rather than moving at constant speed.
			transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3 (st, transform.localPosition.y, transform.localPosition.z), Time.deltaTime*Speed);

		} else {
			transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3 (end, transform.localPosition.y, transform.localPosition.z), Time.deltaTime*Speed);


		}
	}

	/// <summary>
	/// Heads to end for delay_Time, then back to the start for delay_Time, and repeats.
	/// </summary>
	IEnumerator Delay_Move()
	{
		Move = false;
		yield return new WaitForSeconds (delay_Time);
		Move = true;
		yield return new WaitForSeconds (delay_Time);
		StartCoroutine ("Delay_Move");
	}

}
