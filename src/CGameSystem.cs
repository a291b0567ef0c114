using System.Collections;
using UnityEngine;

/// <summary>
/// A game system: one component on the game root, created once by CGameRoot. It is entered
/// when the game switches to a state it is enabled in and left when the game switches away.
/// </summary>
public class CGameSystem : MonoBehaviour
{
    private static readonly object[] NoSteps = new object[0];

    /// <summary>
    /// The state the system was last entered for.
    /// </summary>
    public EStateType EnableInState { get; set; }

    /// <summary>
    /// True from the end of SysEnterCo (the base call) until SysLeave; only then it is updated.
    /// </summary>
    public bool IsEntered { get; private set; }

    public virtual void SysInitial()
    {
    }

    public virtual SEventData[] GetEventMap()
    {
        return null;
    }

    public virtual bool SysEnter()
    {
        return true;
    }

    /// <summary>
    /// Subclasses call this as a statement when their own entering is done, so it does its work
    /// at once and returns an enumerator with no steps.
    /// </summary>
    public virtual IEnumerator SysEnterCo()
    {
        IsEntered = true;
        return NoSteps.GetEnumerator();
    }

    /// <summary>
    /// Called once every system entering the state has finished its SysEnterCo.
    /// </summary>
    public virtual void EnterFinish()
    {
    }

    public virtual void SysUpdate()
    {
    }

    public virtual void SysLateUpdate()
    {
    }

    public virtual void SysLeave()
    {
        IsEntered = false;
    }

    public virtual void SysFinalize()
    {
    }
}
