/*
 * Aims two pivot transforms. HolderX pitches and HolderZ rolls, driven by the PX/PY vector
 * supplied through Move and by the WASD keys. Every step is scaled by Zoom/40, so aiming slows
 * when zoomed in. The caller sets PX/PY with Move and clears them with MoveEnd. Zoom changes in
 * steps through ZoomIn and ZoomOut, while the camera's field of view follows it smoothly through
 * Zoom2. Neg chooses which of Neg1 or Neg2 is shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PlayerScript : MonoBehaviour
{
    public float RotSpeed;
    public float PX;
    public float PY;
    public Transform HolderX;
    public Transform HolderZ;
    public GameObject shoter;
    public float Zoom;
    public float Zoom2;
    public bool Neg;
    public GameObject Neg1;
    public GameObject Neg2;
    public Text RotationT;
    public Text RotationT2;
    public bool IsMoving;

    public virtual void Start ()
    {
        // 40 is the widest zoom and gives a speed factor of 1.
        Zoom = 40;
    }

    public virtual void Update ()
    {
        // The casts truncate eulerAngles, which Unity reports in the range 0 to 360.
        RotationT.text = "" + (int)HolderX.rotation.eulerAngles.x;
        RotationT2.text = "" + (int)HolderZ.rotation.eulerAngles.y;
        // At Zoom 10 the factor is 10/40 = 0.25, so turning runs at a quarter of RotSpeed.
        HolderX.transform.Rotate(new Vector3(-RotSpeed * (Zoom / 40) * Time.deltaTime * PY, 0, 0));
        HolderX.transform.Rotate(new Vector3(-RotSpeed * (Zoom / 40) * Time.deltaTime * PY, 0, 0));
        HolderZ.transform.Rotate(new Vector3(0, 0, RotSpeed * (Zoom / 40) * Time.deltaTime * PX));
        HolderZ.transform.Rotate(new Vector3(0, 0, RotSpeed * (Zoom / 40) * Time.deltaTime * PX));
        if (Input.GetKey("w"))
        {
            HolderX.transform.Rotate(new Vector3(-RotSpeed * (Zoom / 40) * Time.deltaTime * 1, 0, 0));
        }
        if (Input.GetKey("s"))
        {
            HolderX.transform.Rotate(new Vector3(-RotSpeed * (Zoom / 40) * Time.deltaTime * -1, 0, 0));
        }
        if (Input.GetKey("d"))
        {
            HolderZ.transform.Rotate(new Vector3(0, 0, RotSpeed * (Zoom / 40) * Time.deltaTime * 1));
        }
        if (Input.GetKey("a"))
        {
            HolderZ.transform.Rotate(new Vector3(0, 0, RotSpeed * (Zoom / 40) * Time.deltaTime * -1));
        }
        // Exactly one of Neg1 or Neg2 is active every frame.
        if (Neg)
        {
            Neg1.SetActive(true);
            Neg2.SetActive(false);
        }
        else
        {
            Neg1.SetActive(false);
            Neg2.SetActive(true);
        }
        // The field of view takes the previous frame's Zoom2 before Zoom2 moves 20 degrees per
        // second toward Zoom. Zoom2 does not snap to Zoom, so it can overshoot by up to
        // 20*deltaTime and alternate around Zoom.
        Camera.main.fieldOfView = Zoom2;
        if (Zoom < Zoom2)
        {
            Zoom2 -= 20 * Time.deltaTime;
        }
        if (Zoom > Zoom2)
        {
            Zoom2 += 20 * Time.deltaTime;
        }
    }

    public virtual void Switching ()
    {
        if (Neg)
        {
            Neg = false;
        }
        else
        {
            Neg = true;
        }
    }

    public virtual void ZoomIn ()
    {
        // Zoom steps 40→20→10→5 and stops there, because 5 is not greater than 5.
        if (Zoom > 5)
        {
            Zoom = Zoom / 2;
        }
    }

    public virtual void ZoomOut ()
    {
        // Zoom steps 5→10→20→40 and stops at 40.
        if (Zoom < 40)
        {
            Zoom = Zoom * 2;
        }
    }

    public virtual void StartMove ()
    {
        IsMoving = true;
    }

    public virtual void MoveEnd ()
    {
        // Zeroing PX and PY stops the input-driven rotation. Without this, the last Move vector
        // would keep turning the holders.
        IsMoving = false;
        PX = 0;
        PY = 0;
    }

    public virtual void Move (Vector2 move)
    {
        PX = move.x;
        PY = move.y;
    }

    public virtual void Main ()
    {
    }
}
