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
        totalTime = 2f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (moving)
        {
            float num = (Time.time - startTime) / totalTime;
            if (!(num >= 1f))
            {
                float num2 = Mathf.Pow(1f - num, 3f) * posA.x + 3f * posB.position.x * num * Mathf.Pow(1f - num, 2f) + 3f * posC.position.x * Mathf.Pow(num, 2f) * (1f - num) + Mathf.Pow(num, 3f) * posD.position.x;
                Camera.main.transform.position = new Vector3(num2, Camera.main.transform.position.y, Camera.main.transform.position.z);
                float num3 = Mathf.Pow(1f - num, 3f) * posA.y + 3f * posB.position.y * num * Mathf.Pow(1f - num, 2f) + 3f * posC.position.y * Mathf.Pow(num, 2f) * (1f - num) + Mathf.Pow(num, 3f) * posD.position.y;
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, num3, Camera.main.transform.position.z);
                float num4 = Mathf.Pow(1f - num, 3f) * posA.z + 3f * posB.position.z * num * Mathf.Pow(1f - num, 2f) + 3f * posC.position.z * Mathf.Pow(num, 2f) * (1f - num) + Mathf.Pow(num, 3f) * posD.position.z;
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, num4);
                Camera.main.transform.rotation = Quaternion.Slerp(Camera.main.transform.rotation, newLocation.transform.rotation, Time.deltaTime);
            }

            if (!(num < 1f))
            {
                moving = false;
                Global.cameraMoving = false;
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
