// Stand-in for the NGUI interface plug-in: the button, sprite, root and camera parts the scripts use.
// A touch reaches an object as the OnPress, OnDrag and OnClick messages, at UICamera.currentTouch.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        foreach (EventDelegate d in onClick.ToArray())
            d.Execute();
    }
}

/// <summary>Calls the named method of the target behaviour.</summary>
public class EventDelegate
{
    readonly MonoBehaviour mTarget;
    readonly string mMethodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    internal void Execute() { mTarget.Message(mMethodName); }
}

/// <summary>A sprite without an atlas: it keeps its name and alpha, and its size stays as it is.</summary>
public class UISprite : MonoBehaviour
{
    public string spriteName = string.Empty;
    public float alpha = 1f;

    public void MakePixelPerfect() { }
}

/// <summary>Fixes the screen's height at manualHeight NGUI units.</summary>
public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
    }

    public static MouseOrTouch currentTouch = new MouseOrTouch();

    /// <summary>The camera on the first active UICamera's object.</summary>
    public static Camera mainCamera
    {
        get
        {
            foreach (UICamera c in Engine.Live<UICamera>())
                return c.GetComponent<Camera>();
            return null;
        }
    }
}

public static class NGUITools
{
    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (; trans != null; trans = trans.parent)
        {
            T c = trans.GetComponent<T>();
            if (c != null)
                return c;
        }
        return null;
    }
}
