/*
 * Runs a timed camera sequence. For the first four seconds it spins AiPlan; from four seconds it
 * eases Cam onto target1, and from eight seconds onto target2. Timer is the only clock. S1 and S2
 * latch once set, because nothing here clears them.
 */
using System;
using UnityEngine;

[Serializable]
public class AirPlanS : MonoBehaviour
{
    public Transform Cam;
    public Transform target1;
    public Transform target2;
    public Transform AiPlan;
    public bool S1;
    public bool S2;
    public float Timer;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        // Timer counts seconds since this component started updating.
        Timer += 1 * Time.deltaTime;
        if (Timer >= 4)
        {
            S1 = true;
        }
        else
        {
            // Spins at 50 degrees per second about the local Y axis, and only before the
            // four-second mark.
            AiPlan.Rotate(new Vector3(0, 50 * Time.deltaTime, 0));
        }
        if (Timer >= 8)
        {
            S2 = true;
        }
        if (S1 && !S2)
        {
            // Each axis moves a deltaTime-scaled fraction of its remaining gap every frame. At 60
            // fps, t ≈ 0.17, so about a sixth of the gap closes per frame. Lerp clamps t at 1, so
            // a frame longer than 0.1 s snaps straight to the target.
            Cam.transform.position = new Vector3(Mathf.Lerp(Cam.transform.position.x, target1.position.x, Time.deltaTime * 10), Cam.transform.position.y, Cam.transform.position.z);
            Cam.transform.position = new Vector3(Cam.transform.position.x, Mathf.Lerp(Cam.transform.position.y, target1.position.y, Time.deltaTime * 10), Cam.transform.position.z);
            Cam.transform.position = new Vector3(Cam.transform.position.x, Cam.transform.position.y, Mathf.Lerp(Cam.transform.position.z, target1.position.z, Time.deltaTime * 10));
            // Rotation is copied outright rather than eased, so the camera's angle jumps to
            // target1 at once.
            Cam.transform.rotation = target1.transform.rotation;
        }
        if (S1 && S2)
        {
            // Once S2 is set, this branch replaces the target1 branch, because that one requires
            // !S2. The X axis uses a rate of 20, and Y and Z use 30.
            Cam.transform.position = new Vector3(Mathf.Lerp(Cam.transform.position.x, target2.position.x, Time.deltaTime * 20), Cam.transform.position.y, Cam.transform.position.z);
            Cam.transform.position = new Vector3(Cam.transform.position.x, Mathf.Lerp(Cam.transform.position.y, target2.position.y, Time.deltaTime * 30), Cam.transform.position.z);
            Cam.transform.position = new Vector3(Cam.transform.position.x, Cam.transform.position.y, Mathf.Lerp(Cam.transform.position.z, target2.position.z, Time.deltaTime * 30));
            Cam.transform.rotation = target2.transform.rotation;
        }
    }

    public virtual void Main ()
    {
    }
}
