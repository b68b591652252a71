/*
 * Empty MonoBehaviour whose only member besides its constructor is an empty Main.
 */
using System;

[Serializable]
public class J_EasyJoystickTemplate : UnityEngine.MonoBehaviour
{
    public J_EasyJoystickTemplate()
    {
    }

    public virtual void Main()
    {
    }
}
