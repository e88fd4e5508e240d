/*
 * Orbits the camera around target at a fixed distance. It holds yaw x and pitch y and places the
 * camera at rotation * (0, 2, -distance) from the target. PlayerRotation applies an input delta at
 * once and keeps it as a per-frame spin that LateUpdate goes on adding. Touch_UP starts
 * DelayAutoRotate, which shrinks that spin toward zero, and Touch_Down stops the decay so the spin
 * holds. Last_Rotation resyncs x and y from the current transform.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/Camera/Orbit")]
public class RCC_CameraOrbit : MonoBehaviour {

    public Transform target;
    public float distance = 10.0f;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;
    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;
    public bool IS_TrainSelect;

    private float x = 0.0f;
    private float y = 0.0f;
    private Vector3 moveDirection = Vector3.zero;
    private UnityEngine.Transform myTransform;
    private UnityEngine.Transform cameraTransform;

    // Use this for initialization
    void Start()
    {

        Vector3 angles = transform.eulerAngles;
        if (IS_TrainSelect)
        {
            // Selection mode keeps the yaw set in the scene; otherwise yaw starts at -25 degrees.
            // Pitch y starts at 0.
            x = transform.eulerAngles.y;
        }
        else
        {
            x = -25;
        }
        y = ClampAngle(y, yMinLimit, yMaxLimit);


        Quaternion rotation = Quaternion.Euler(y, x, 0.0f);
        // With x=0, y=0 and distance 10, the camera sits 2 units up and 10 behind the target.
        Vector3 position = rotation * new Vector3(0.0f, 2f, -distance) + target.position;






        transform.rotation = rotation;
        transform.position = position;

    }

    private float rotation1;
    private float rotation1_X;
    void OnEnable()
    {


        // Clears leftover spin so re-enabling does not resume a previous rotation.
        rotation1 = 0f;

        rotation1_X = 0;

    }

    public void Last_Rotation()
    {
        Vector3 angles = transform.eulerAngles;
        // eulerAngles.x runs 0 to 360, so a pitch of -10 reads as 350, which ClampAngle then
        // clamps to yMaxLimit.
        x = angles.y;
        y = angles.x;

    }

    public void PlayerRotation(float horizontal,float vertical)
    {
        // Horizontal input counts three times vertical: horizontal 1 turns yaw 3 degrees per
        // frame.
        rotation1 = vertical* 1f;
        rotation1_X = horizontal* 3f;
        x += rotation1_X;
        y -= rotation1;
        y = ClampAngle(y, yMinLimit, yMaxLimit);
        Quaternion rotation = Quaternion.Euler(y, x, 0.0f);
        Vector3 position = rotation * new Vector3(0.0f, 2f, -distance) + target.position;
        transform.rotation = rotation;
        transform.position = position;
    }
    void LateUpdate()
    {
        if (target)
        {



            // The stored spin is added every frame, so one PlayerRotation call keeps the camera
            // turning until the spin decays or OnEnable resets it.
            x += rotation1_X;
            y -= rotation1;
            y = ClampAngle(y, yMinLimit, yMaxLimit);

            // Position is recomputed only while spinning, so a moving target is not followed while
            // idle.
            if (rotation1 != 0 || rotation1_X != 0)
            {



                Quaternion rotation = Quaternion.Euler(y, x, 0.0f);
                Vector3 position = rotation * new Vector3(0.0f, 2f, -distance) + target.position;

                transform.rotation = rotation;
                transform.position = position;

            }
        }
    }

    static float ClampAngle(float angle, float min, float max)
    {
        // Wraps by a single 360 step only, then clamps to the min to max range.
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }

    public void Touch_Down()
    {
        StopCoroutine("DelayAutoRotate");
    }
    /// <summary>
    /// Releasing the touch starts the spin decay; a touch stops it by name.
    /// </summary>
    public void Touch_UP()
    {
        StartCoroutine("DelayAutoRotate");
    }

    IEnumerator DelayAutoRotate()
    {
        yield return new WaitForSeconds(0.01f);

        // Each pass moves the spin 0.1 toward zero and snaps it to zero near it: 0.35 becomes
        // 0.25, then 0.15, then 0.
        if (rotation1 > 0)
        {
            rotation1 = rotation1 - 0.1f;
            if (rotation1 <= 0.1f)
            {
                rotation1 = 0;
            }
        }
        else if (rotation1 < 0)
        {
            rotation1 = rotation1 + 0.1f;
            if (rotation1 >= -0.1f)
            {
                rotation1 = 0;
            }
        }


        if (rotation1_X > 0)
        {
            rotation1_X = rotation1_X - 0.1f;
            if (rotation1_X <= 0.1f)
            {
                rotation1_X = 0;
            }
        }

        if (rotation1_X < 0)
        {
            rotation1_X = rotation1_X + 0.1f;
            if (rotation1_X >= -0.1f)
            {
                rotation1_X = 0;
            }
        }
        if (rotation1 == 0 && rotation1_X == 0)
        {
            StopCoroutine(DelayAutoRotate());
        }
        else
        {
            // Restarted by name so that Touch_Down's StopCoroutine("DelayAutoRotate") can halt the
            // chain.
            StartCoroutine("DelayAutoRotate");
        }
    }
}
