using System;
using UnityEngine;
using Boo.Lang;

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
