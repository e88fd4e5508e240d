/*
 * Turns this object from input deltas. PlayerRotation yaws six degrees per unit of horizontal
 * input, and pitches by a running vertical total clamped to ±90 degrees.
 */
using UnityEngine;

public class TouchScreen_Control : MonoBehaviour {
    private Transform myTransform;
    private Transform cameraTransform;
    private float rotation;
    private Vector3 moveDirection = Vector3.zero;

    void Start()
    {
        myTransform = transform;
        // cameraTransform is this same transform, so yaw and pitch both apply to one object.
        cameraTransform = transform;
    }

    public void PlayerRotation(float horizontal, float vertical)
    {
        //Adjusting the player rotation
        myTransform.Rotate(0, horizontal * 6, 0);
        //Adjusting the camera rotation
         rotation += vertical * 6;
        rotation = Mathf.Clamp(rotation, -90, 90);
        // Pitch is set outright from the stored total and roll is reset to 0. The total is negated
        // because a positive x angle tilts down in Unity.
        cameraTransform.localEulerAngles = new Vector3(-rotation, cameraTransform.localEulerAngles.y, 0);
    }
   
}
