/// <summary>
/// Lists three motion kinds: Uniform, SegmentUniform and Acceleration, valued from zero.
/// </summary>
public enum MotionType
{
    Uniform,
    SegmentUniform,
    Acceleration,
}
