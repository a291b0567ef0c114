using System;

/// <summary>
/// Counts the downloads running: one is counted from the holder's creation until its disposal.
/// </summary>
public class CDownLoadCntHolder : IDisposable
{
    public static int Count;

    public CDownLoadCntHolder()
    {
        Count++;
    }

    public void Dispose()
    {
        Count--;
    }
}
