/*
 * Removes its GameObject three seconds after the component starts.
 */
using UnityEngine;

public class destroy_delay : MonoBehaviour {
	
	void Start () {
		Destroy (gameObject, 3f);
	}
	
	void Update () {
	
	}
}
