/// <summary>
/// An event with an id and two untyped parameters that handlers cast, as evtJoystickAngle does.
/// </summary>
public interface IEvent
{
    int GetEventID();

    object GetParam1();

    object GetParam2();
}
