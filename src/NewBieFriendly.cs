/*
 * Static hooks that let gameplay consult the newbie-section settings held by the BridgeNewbieData
 * singleton: SetNewSection loads a section's data, and later calls read flags or adjust
 * probabilities from it. The probability checks take prob by reference and change it only when the
 * configured value exceeds Zero, raising dunk chances to a floor and lowering collision chances to
 * a cap.
 */
using Cmd;
using SLua;
using System.Collections.Generic;

/// 定义新手友好策略类

public static class NewBieFriendly
{
    /// <summary>
    /// Configured values at or below this are treated as unset.
    /// </summary>
    const float Zero = 0.00001f;

    public static void SetNewSection( uint section )
    {
        SingletonO<BridgeNewbieData>.Instance.LoadNewSectionData(section);
    }

    //获取投篮线
    public static int GetShootLineIndex()
    {
        int nLine = SingletonO<BridgeNewbieData>.Instance.nShootLineSection;
        // Clamped to 1..15: 0 becomes 1 and 20 becomes 15.
        if( nLine < 1 )
            nLine = 1;
        else if( nLine >= 16 )
            nLine = 15;
        return nLine;
    }

    //修改暴扣的概率
    public static bool CheckDunkProb(Character user, DunkDisType type, ref float prob)
    {
        if (user == null)
            return false;

        var dicTemp = SingletonO<BridgeNewbieData>.Instance.GetDunkProb(type);
        if (dicTemp == null)
            return false;

        float fTemage;
        // The table is keyed by profession and prob is only raised, e.g. a stored 0.6 lifts 0.4 to
        // 0.6 but leaves 0.8 alone.
        if (dicTemp.TryGetValue((int)user.mProfession, out fTemage) == true && fTemage > Zero && prob < fTemage)
        {
            prob = fTemage;
            return true;
        }
        return false;
    }

    //检测是否需要近速
    public static bool CheckIfCanCloseUpShoot()
    {
        return SingletonO<BridgeNewbieData>.Instance.bShouldCloseUpShoot;
    }

    //修改碰撞下篮的概率  prob 为得到后修改的值,返回 true 表示有修改
    public static bool CheckCollisionDownProb(Character user, ref float prob)
    {
        if (user == null)
            return false;

        KeyValuePair<float, float> probParam = SingletonO<BridgeNewbieData>.Instance.CollisionProb;

        // Attacking or offensive players use the Key cap and defenders the Value cap; other states
        // leave prob untouched.
        if (user.mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK || user.mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
        {
            if (probParam.Key > Zero && probParam.Key < prob)
                prob = probParam.Key;
        }
        else if (user.mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
        {
            if (probParam.Value > Zero && probParam.Value < prob)
                prob = probParam.Value;
        }

        return true;
    }

    //是否需要显示挡拆区域
    public static bool GetIfNeedShowReboundArea()
    {
        return SingletonO<BridgeNewbieData>.Instance.bShowReboundArea;
    }

    //人机是修改 true 为修改策略
    public static bool GetIfFixDefenceArea()
    {
        return SingletonO<BridgeNewbieData>.Instance.bFixedDefenceArea;
    }

    //是否需要得到跳投优先
    public static bool CheckIfNeedPivotShoot()
    {
        return SingletonO<BridgeNewbieData>.Instance.bNeedPivotShoot;
    }
}
