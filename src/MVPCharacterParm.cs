using System;
using UnityEngine;

/// <summary>
/// One step of the MVP's show: the animation it plays and how, where it stands and turns, and what
/// happens to the ball and to time.
/// </summary>
[Serializable]
public class MVPCharacterParm
{
    public bool NeedChangeCharSkillType;
    public Cmd.CharSkillTypeEnum MVPCharSkillTypeEnum;
    public bool NeedChangeAniSpeed;
    public float AniSpeed = 1.0f;
    public float AnimLastingTime;

    public bool NeedChangeCharInitPosAndRot;
    public Vector3 CharInitPos;
    public float CharInitRot;
    public bool NeedChangePos;
    public Vector3 TagetPos;
    public bool NeedChangeRot;
    public float TargetRot;

    public bool NeedBindBallOnMVP;
    public bool NeedSeperaBallOnMVP;
    public bool NeedDestroyBallOnMVP;

    public bool NeedChangeTimeScale;
    public float MTimeScale = 1.0f;
    public bool NeedFreezeTime;
}
