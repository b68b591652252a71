using System;
using UnityEngine;

/// <summary>
/// Paint buttons: each handler recolours mymaterial and, when assigned, mymaterial2 to the same
/// colour.
/// </summary>
[Serializable]
public class ColorChange : MonoBehaviour
{
    public Material mymaterial;

    public Material mymaterial2;

    public virtual void colorredpressed()
    {
        mymaterial.color = Color.red;
        if (mymaterial2)
            mymaterial2.color = Color.red;
        return;
    }

    public virtual void colorgreenpressed()
    {
        byte r = (byte) 1;
        byte g = (byte) 54;
        byte b = (byte) 1;
        byte a = (byte) 255;
        // Color32 components are 0-255, so an alpha of 255 converts to 1, opaque like the other
        // colours.
        mymaterial.color = (Color) new Color32(r, g, b, a);
        if (mymaterial2)
            mymaterial2.color = (Color) new Color32((byte) 1, (byte) 54, (byte) 1, (byte) 255);
        return;
    }

    public virtual void coloryellowpressed()
    {
        byte r = (byte) 126;
        byte g = (byte) 116;
        byte b = (byte) 0;
        byte a = (byte) 255;
        mymaterial.color = (Color) new Color32(r, g, b, a);

        if (mymaterial2)
            mymaterial2.color = (Color) new Color32((byte) 126, (byte) 116, (byte) 0, (byte) 255);
        return;
    }

    public virtual void colorbluepressed()
    {
        mymaterial.color = Color.blue;
        if (mymaterial2)
            mymaterial2.color = Color.blue;
        return;
    }

    public virtual void colorgraypressed()
    {
        mymaterial.color = Color.gray;
        if (mymaterial2)
            mymaterial2.color = Color.gray;
        return;
    }
}
