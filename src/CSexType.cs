using UnityEngine;

/// <summary>
/// Lua_CSexType repeats these implicit numbers 0 to 3, so keep the order.
/// </summary>
public enum CSexType
{
    /// <summary>
    /// 未保存状态
    /// </summary>
    None,
    /// <summary>
    /// 男
    /// </summary>
    Male,
    /// <summary>
    /// 女
    /// </summary>
    Female,
    /// <summary>
    /// 所有人公用的 比如飘带动作
    /// </summary>
    Common,
}
