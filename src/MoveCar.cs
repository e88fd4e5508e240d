/*
 * Moves the object along its local z axis at 7 units per second and reverses direction every 30
 * seconds. While it moves backward, the z scale is negated so the model is mirrored along the
 * travel axis.
 */
using UnityEngine;
using System.Collections;

public class MoveCar : MonoBehaviour
{
	Vector3 Pos;
	float Get_Scale;
	public bool Move = true;
	bool isForward = true;

	void Start ()
	{
		Pos = gameObject.transform.position; 
		Get_Scale = transform.localScale.z;

		StartCoroutine ("waitFor_Walk");

	}

	void Update ()
	{
		// Move pauses only the translation and scaling; the coroutine keeps flipping the direction
		// even while movement is paused.
		if (Move) {
			if (isForward == true) {
				gameObject.transform.Translate (Vector3.forward * Time.deltaTime * 7f);
			} else if (isForward == false) {
				gameObject.transform.Translate (Vector3.back * Time.deltaTime * 7f);
			}	

			if (isForward == true) {
				gameObject.transform.localScale = new Vector3 (Get_Scale, Get_Scale, Get_Scale);
			} else if (isForward == false) {
				gameObject.transform.localScale = new Vector3 (Get_Scale, Get_Scale, -Get_Scale);
			}
		}
	}

	IEnumerator waitFor_Walk ()
	{
		// Both bounds are 30, so every leg lasts 30 seconds. The coroutine restarts itself at the
		// end, so the cycle repeats for the object's lifetime.
		int RR = UnityEngine.Random.Range (30, 30);
		yield return new WaitForSeconds (RR);
		if (isForward == true) {
			isForward = false;
		} else {
			isForward = true;
		}
		StartCoroutine ("waitFor_Walk");
	}


}
