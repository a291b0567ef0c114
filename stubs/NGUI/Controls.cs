// Stand-in for NGUI's controls and helpers that the game calls: buttons, slider, event listener, play-animation
// and play-sound, scroll view, NGUITools.AddChild and NGUIDebug. No input reaches them; they keep what is set.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Disabled
    }
}

public class UIButton : UIButtonColor
{
    public void SetState(State state, bool instant)
    {
    }
}

public class UIProgressBar : UIWidgetContainer
{
    public float value;
}

public class UISlider : UIProgressBar
{
}

/// <summary>Keeps the handlers the game gives it; whoever raises the event calls the handler.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;
}

public class UIPlayAnimation : MonoBehaviour
{
    public Animation target;
}

public class UIPlaySound : MonoBehaviour
{
    public AudioClip audioClip;
}

public class UIScrollView : MonoBehaviour
{
}

public class UICenterOnChild : MonoBehaviour
{
}

public static class NGUITools
{
    /// <summary>A new empty object under the parent, at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
}

public static class NGUIDebug
{
    public static void Log(string text)
    {
        Debug.Log(text);
    }
}
