using System;

/// <summary>
/// A shot curve in an editable form that converts back to the stored CurveData.
/// </summary>
[Serializable]
public abstract class CurveFormatData
{
    public abstract CurveData ConvertToCurveData();
}
