// Stand-in for NGUI, the UI library the scripts use: a small working replacement with only the
// members they call. Nothing is drawn, so there is no size for MakePixelPerfect to match.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public void MakePixelPerfect() { }
}

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public void MakePixelPerfect() { }
}

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UITweener : MonoBehaviour
{
    public void PlayForward() { enabled = true; }
}

public class TweenScale : UITweener { }

public class TweenAlpha : UITweener { }

public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
    public Transform cachedTransform { get { return transform; } }
    public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIScrollView : MonoBehaviour
{
    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
}

public class SpringPanel : MonoBehaviour
{
    // The spring settles at once: the panel's object is moved to the target.
    public static void Begin(GameObject go, Vector3 pos, float strength) { go.transform.localPosition = pos; }
}

public static class NGUITools
{
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T found = t.GetComponent<T>();
            if (found != null) return found;
        }
        return null;
    }

    public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback callback;

    EventDelegate(Callback callback) { this.callback = callback; }

    public static void Add(List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate(callback)); }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray()) d.callback();
    }
}

public class UIPopupList : MonoBehaviour
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string selection;

    // Choosing a value runs onChange with current set to this list.
    public string value
    {
        get { return selection; }
        set
        {
            selection = value;
            UIPopupList previous = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = previous;
        }
    }
}

public static class Localization
{
    // None are loaded unless set.
    public static string[] knownLanguages;
    public static string language = "English";
}
