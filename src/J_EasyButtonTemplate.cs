/*
 * Empty MonoBehaviour whose only member besides its constructor is an empty Main.
 */
using System;

[Serializable]
public class J_EasyButtonTemplate : UnityEngine.MonoBehaviour
{
    public J_EasyButtonTemplate()
    {
    }

    public virtual void Main()
    {
    }
}
