/// <summary>
/// Callbacks taking a ball's new and old state, or its belongID.
/// </summary>
public delegate void BallStateChangeEventHandler(BALL_STATE newState, BALL_STATE oldState);

public delegate void BallBelongIDChangeEventHandler(ulong belongID);
