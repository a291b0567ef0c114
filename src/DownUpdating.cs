/// <summary>
/// Reports progress: data is a caption (or null), fProgress runs from 0 to 1.
/// </summary>
public delegate void DownUpdating(object data, float fProgress);
