using UnityEngine;

/// <summary>
/// A component whose one live instance is Me, set when it wakes.
/// </summary>
public class SingleTonGO<T> : MonoBehaviour where T : SingleTonGO<T>
{
    public static T Me { get; private set; }

    protected virtual void Awake()
    {
        Me = (T)this;
    }

    protected virtual void OnDestroy()
    {
        if (Me == this)
            Me = null;
    }
}
