/*
 * Recolours one or two materials through parameterless public methods, each of which writes a
 * fixed colour. The first material must be assigned. The second is optional and is skipped when it
 * is not set.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorChange : MonoBehaviour
{
    public Material mymaterial;

    public Material mymaterial2;

    public virtual void colorredpressed()
    {
        mymaterial.color = Color.red;
        // A Unity object tests false when it is unassigned or destroyed, so a missing second
        // material is skipped without error.
        if (mymaterial2)
            mymaterial2.color = Color.red;
        return;
    }

    public virtual void colorgreenpressed()
    {
        // Color32 components are 0-255, so an alpha of 255 converts to 1, opaque like the other
        // colours.
        mymaterial.color = new Color32(1, 54, 1, 255);
        if (mymaterial2)
            mymaterial2.color = new Color32(1, 54, 1, 255);
        return;
    }

    public virtual void coloryellowpressed()
    {
        // This uses the same Color32 form, with alpha 255, as the green button.
        mymaterial.color = new Color32(126, 116, 0, 255);

        if (mymaterial2)
            mymaterial2.color = new Color32(126, 116, 0, 255);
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
