/*
 * Flies the main camera to newLocation's pose along a cubic Bezier curve that uses posB and posC
 * as control points. Global calls MoveCamera when a "Move"-tagged object is clicked. It refuses
 * while Global.score is below minscore; otherwise it records the start and sets moving, and Update
 * animates each frame. Global.cameraMoving stays true meanwhile so clicks are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraMove : MonoBehaviour
{
    public int minscore;

    public GameObject newLocation;

    public Vector3 posA;

    public Transform posB;

    public Transform posC;

    public Transform posD;

    public float startTime;

    public float totalTime;

    public bool moving;

    public CameraMove()
    {
        // The flight lasts two seconds unless the Inspector sets otherwise.
        totalTime = 2f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (moving)
        {
            // Normalised progress: one second into a two-second flight gives t = 0.5.
            float t = (Time.time - startTime) / totalTime;
            if (t < 1f)
            {
                // Bezier weights (1-t)^3, 3t(1-t)^2, 3t^2(1-t) and t^3; at t = 0.5 they are 0.125,
                // 0.375, 0.375 and 0.125.
                float x = Mathf.Pow(1f - t, 3f) * posA.x + 3f * posB.position.x * t * Mathf.Pow(1f - t, 2f) + 3f * posC.position.x * Mathf.Pow(t, 2f) * (1f - t) + Mathf.Pow(t, 3f) * posD.position.x;
                Camera.main.transform.position = new Vector3(x, Camera.main.transform.position.y, Camera.main.transform.position.z);
                float y = Mathf.Pow(1f - t, 3f) * posA.y + 3f * posB.position.y * t * Mathf.Pow(1f - t, 2f) + 3f * posC.position.y * Mathf.Pow(t, 2f) * (1f - t) + Mathf.Pow(t, 3f) * posD.position.y;
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, y, Camera.main.transform.position.z);
                float z = Mathf.Pow(1f - t, 3f) * posA.z + 3f * posB.position.z * t * Mathf.Pow(1f - t, 2f) + 3f * posC.position.z * Mathf.Pow(t, 2f) * (1f - t) + Mathf.Pow(t, 3f) * posD.position.z;
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, z);
                // Rotation eases by a per-frame fraction and may not reach the target; the final
                // step snaps it.
                Camera.main.transform.rotation = Quaternion.Slerp(Camera.main.transform.rotation, newLocation.transform.rotation, Time.deltaTime);
            }

            if (t >= 1f)
            {
                moving = false;
                Global.cameraMoving = false;
                // Snapping makes the end pose exact regardless of frame timing.
                Camera.main.transform.position = newLocation.transform.position;
                Camera.main.transform.rotation = newLocation.transform.rotation;
            }
        }
    }

    public virtual void MoveCamera()
    {
        if (Global.score < minscore)
            Global.storytext.text = "You need to look harder.";
        else
        {
            if (Global.storytext.text != String.Empty)
                Global.storytext.text = String.Empty;
            Global.cameraMoving = true;
            startTime = Time.time;
            posA = Camera.main.transform.position;
            posD = newLocation.transform;
            moving = true;
        }
    }


}
