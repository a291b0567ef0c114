/*
 * Data classes for a config that records which resource names belong to each game. ResBelongFile
 * holds a list of ResBelongData, each of which holds ResBelongST entries. Each of those lists
 * resource names under one category.
 */
using System.Collections.Generic;
/// <summary>
/// 资源所属游戏
/// </summary>
public class ResBelongST
{
    public ResBelongType resType;
    public List<string> mResNameList = new List<string>();
    public ResBelongST()
    { }
    public ResBelongST(ResBelongType type)
    {
        resType = type;
    }
    /// <summary>
    /// Empties the name list but keeps resType.
    /// </summary>
    public void clear()
    {
        mResNameList.Clear();
    }
}
/// <summary>
/// 资源所属游戏
/// </summary>
public class ResBelongData
{
    public ResGameType gameType;
    public List<ResBelongST> mResBelongST = new List<ResBelongST>();
    public ResBelongData()
    { }
    /// <summary>
    /// Pre-creates seven category entries in a fixed order. The parameterless constructor leaves
    /// the list empty instead.
    /// </summary>
    public ResBelongData(ResGameType type)
    {
        gameType = type;
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_Anim));
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_Avatar));
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_UI));
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_Music));
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_Sound));
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_Effect));
        mResBelongST.Add(new ResBelongST(ResBelongType.Belong_Other));
    }
    /// <summary>
    /// Removes the category entries themselves, including the seven created by the typed
    /// constructor.
    /// </summary>
    public void clear()
    {
        mResBelongST.Clear();
    }
}
/// <summary>
/// 资源所属游戏文件
/// 指定资源所属游戏
/// </summary>
public class ResBelongFile
{
    public List<ResBelongData> mResBelongData = new List<ResBelongData>();
    public void Clear()
    {
        mResBelongData.Clear();
    }
}
