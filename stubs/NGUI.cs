// A small replacement for the NGUI toolkit, which no registry serves: only the label text and the
// click listener that src/ uses.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    string mText;

    // Called with each text the label is given, as a viewer would see it drawn.
    public Action<string> onChange;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value;
            if (onChange != null) onChange(value);
        }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    // A click on this object (GameObject.SendMessage("OnClick")) passes the object on.
    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }
}
