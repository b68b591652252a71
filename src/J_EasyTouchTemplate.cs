/*
 * Empty MonoBehaviour whose only member besides its constructor is an empty Main.
 */
using System;

[Serializable]
public class J_EasyTouchTemplate : UnityEngine.MonoBehaviour
{
    public J_EasyTouchTemplate()
    {
    }

    public virtual void Main()
    {
    }
}
