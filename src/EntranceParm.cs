using System;
using System.Collections.Generic;

/// <summary>
/// The order of the values is the index into EntranceCameraDataSys.EntranceCameraData.
/// </summary>
public enum EntranceType
{
    EntranceType_1,
    EntranceType_2,
    EntranceType_3,
    EntranceType_4,
    EntranceType_5,
    AddtionType_1,
    AddtionType_2
}

public enum EntranceCameraState
{
    PrepareData,
    Update,
    Finish
}

/// <summary>
/// The shots of one entrance, played in order.
/// </summary>
[Serializable]
public class EntranceParm
{
    public List<CameraParm> CameraParm = new List<CameraParm>();
}
