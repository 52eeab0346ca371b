/*
 * Play loads the scene named Menu and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class IntroS : MonoBehaviour
{
    public virtual void Play ()
    {
        Application.LoadLevel("Menu");
    }

    public virtual void Main ()
    {
    }
}
