/*
 * Holds one basketball player's tuning constants, rating stats and per-skill state fields. It
 * derives court-relative values from those fields: the scoring region, a numbered shot sector
 * around the rim, and move and rotate speeds computed from the stats and the current state.
 * LoadAllRes builds the avatar, effects, UI and motion handler once, and subscribes to ball
 * ownership changes. The stats must be set before the speed properties give meaningful values, and
 * the avatar must exist before the position, rotation and skeleton properties return anything but
 * null or zero. Bottom ring and shadow effects are created lazily; showing and hiding them moves
 * them between render layers instead of destroying them.
 */
using Fs.Config;
using Ghost.Extensions;
using ClientInput;
using System.Collections.Generic;
using System;
using UnityEngine;
using LPCFramework;
using Ghost.SocketKit;
using PathologicalGames;
using System.Linq;
using RalveRix;


public partial class Character
{
    /// <summary>
    /// Used twice below: as the width of each extra ring beyond the last shot distance in iSector,
    /// and as the with-ball speed during BackDownMove.
    /// </summary>
    private const float fDistanceStep = 1.8f;
    private const float fForwardAngle = 25f;
    private const float fBackwardAngle = 135f;
    private const float SS_BOUNDARY = 2f;
    /// <summary>
    /// Outer limit of the drive-in region in mCharPosState; a distance of exactly 6.75 still counts
    /// as drive-in.
    /// </summary>
    private const float SM_BOUNDARY = 6.75f;
    private const float SH_BOUNDARY = 10.8f;
    private const float MIN_BALL_HEIGHT = 1.8f;
    private const float UPDATE_POSTIME = 0.5f;
    /// <summary>
    /// Only used here as the 1.5x multiplier that turns mSpeed into mRotateSpeed.
    /// </summary>
    private const float GOALUNDER_3SECOND = 1.5f;
    private const float m_fCylinderSize = 0.5f;
    private const float m_fMinDisRate = 1.85f;
    private const float COLLISION_GAP = 0.2f;
    public const float COLL_BACK_FIX = 0.1f;
    private const float CanCutInMinDis = 1.2f;
    private const float fCutInAngle_Front = 150f;

    public Transform Bip001;

    /// <summary>
    /// Rating stats read by the speed properties below; for example StatRun and StatJump scale
    /// every no-ball speed formula.
    /// </summary>
    public float mStatRun;
    public float mStatJump;
    public float mStatStr;
    public float mStatPass;
    public float mStatDribble;
    public float mStatRebound;
    public float mStatBlock;
    public float mStatSteal;
    public float mStat2Point;
    public float mStat3Point;
    public float mStatDrive;
    public float mStatClose;

    private CSexType m_nSex = CSexType.Male;
    private Vector3 m_vecInitPos = Vector3.zero;
    /// <summary>
    /// Ring boundaries for iSector, measured from the rim. They must stay ascending, because the
    /// sector loop stops at the first boundary larger than the distance; five values give distance
    /// indexes 0 to 5.
    /// </summary>
    private readonly float[] shootDistanceList = new float[] { 2.3f, 3.5f, 4.8f, 6f, 7.9f };
    /// <summary>
    /// Angle cut points for iSector; four values split the half-circle into five angle bins,
    /// indexes 0 to 4.
    /// </summary>
    private readonly float[] shootAngleList = new float[] { 34f, 70f, 106f, 142f };
    /// <summary>
    /// Cache written by each read of iSector, so a value set through the setter lasts only until
    /// the next read.
    /// </summary>
    private int mSector;

    private float m_fMoveFieldLeft;
    private float m_fMoveFieldRight;
    private float m_fMoveFieldUp;
    private float m_fMoveFieldBottom;

    private Character.GlowState curglowState;
    private float elapsedGlowTime;
    private float totalGlowTime;
    private float maxGlow = 1f;
    private float minGlow;

    public MotionHandler mMotionHander;
    private FSM_PLAY m_eFSMPlay;
    private Cmd.CHARACTER_STATE m_eCurState;
    private Cmd.CHARACTER_STATE m_ePreState;
    private int m_nTeamID;
    private int m_nModelID;
    private int m_nModelSex;
    private int m_nSkinID;
    private int m_nFaceID;
    private Cmd.UserProfession m_eProfession;
    private List<int> m_ePartList = new List<int>();
    private float m_fModelScale = 1f;
    private float m_fServerRotate;
    private Vector3 m_vecServerPos = Vector3.zero;
    private Vector3 m_vecVelocity = Vector3.zero;
    private Vector3 m_vecStartVeclocity = Vector3.zero;
    private int m_nCurKeyCode;
    private int m_nPreKeyCode;
    private bool m_bIsForceChange;
    private float m_fForceChangeTime;
    private Character.HandIndex m_eHandIndex = Character.HandIndex.HAND_RIGHT;
    private bool canJumpBall;

    public ulong UISkill_Normal_1;
    public ulong UISkill_Random_1;
    public ulong UISkill_Repeate_1;
    public AnimPool UISkill_Fancy_1;
    public CoachSkillProb UISkill_Coach;

    public bool bCanFakeShootOnce;
    public Character PassTeammate_Q;
    public Character PassTeammate_E;
    public bool Is3PointShootAfterDirveIn;
    private bool m_bIsNeedReplayForced;
    private Vector3 m_vecForceReplayPos = Vector3.zero;
    private float m_fForceReplayRotate;
    private float m_fCollisionElapsedTime;
    private int uptFrameTimes;
    private int nPivotRotateDir = 1;
    private float fPivotRotateValue;
    private float fPivotRotateTheta;
    private float fPivotRotateSpeed;
    private float fPivotRadius;
    private Vector3 toPivotCenter = Vector3.zero;
    private Vector3 startPivotFootPos = Vector3.zero;
    private Transform pivotFoot;
    private Cmd.CharSkillTypeEnum mBackDownEnum = Cmd.CharSkillTypeEnum.BackDownMove;
    private float m_fBackDownElapsed;
    private bool m_bEndBackDown;
    private ulong m_uDestBackDownCharID;
    private Cmd.CharSkillTypeEnum mBlockEnum = Cmd.CharSkillTypeEnum.BlockNormalVictory;
    private float mBlockElapsedTime;
    private bool m_bBlockResult;
    public bool b_BlockBallEventExc;
    private ulong m_dwDestUserID;
    private bool m_bWinAbil;
    private Vector3 m_vecDestPos = Vector3.zero;
    public string[] FAIL_MSG = new string[] { "没有投篮敌人", "盖帽角度不对", "盖帽距离不对", "盖帽时间不对", "投篮人假投" };
    private int FAIL_MSG_INDEX;
    private int guideType;
    private Cmd.CharSkillTypeEnum mBlockOutEnum = Cmd.CharSkillTypeEnum.BlockNormalVictory;
    private Cmd.CharSkillTypeEnum mBoxOutEnum = Cmd.CharSkillTypeEnum.BoxOutStand;
    private Cmd.CharSkillTypeEnum mCatchEnum = Cmd.CharSkillTypeEnum.CatchPickUpBallFloor;
    public GameObject EnterGameBasketBall;
    private Cmd.CharSkillTypeEnum mCelebrateEnum = Cmd.CharSkillTypeEnum.ShowVictoryCelebrate;
    private bool m_bIsGoalIn;
    private bool mbIsCameraFocus;
    private Character.EvaluatType cbType;
    private Cmd.CharSkillTypeEnum mCheckEnum = Cmd.CharSkillTypeEnum.CheckInStepBack;
    private Cmd.CharSkillTypeEnum mCollisionEnum = Cmd.CharSkillTypeEnum.CollisionMove;
    private Cmd.CharSkillTypeEnum mCollisionType = Cmd.CharSkillTypeEnum.CollisionMove;
    private float collisionElpasedTime;
    private Cmd.MsgPos tempCollisionCmdMsgPos = new Cmd.MsgPos();
    private Cmd.CharSkillTypeEnum mCrossOverEnum = Cmd.CharSkillTypeEnum.CrossOverChangeRight;
    private bool m_bDirveDrible = true;
    private float m_fCrossOverElapsedTime;
    private ulong m_uDestCrossOverCharID;
    private Cmd.CharSkillTypeEnum mCutInEnum;
    private bool m_bCutInEnable = true;
    private float m_fCutInElapsedTime;
    private Cmd.CharSkillTypeEnum mDirveInEnum = Cmd.CharSkillTypeEnum.DirveInRightVictory;
    private DIRVEIN_STEP m_nDirveInState;
    private POWERDIRVEIN_TYPE m_nPowerDirveInType;
    private bool isBackAsStart;
    private DirEnum m_nDirveInIndex;
    private bool m_bDirveIn = true;
    private float m_fDirveInElapsedTime;
    private float m_fAniRatioDirveIn = 1f;
    private Cmd.CharSkillTypeEnum defaultInBackDownDirveInSkill = Cmd.CharSkillTypeEnum.DirveInInBackDownLeft;
    private Vector3 m_vecDirvePrePos = Vector3.zero;
    private Cmd.CharSkillTypeEnum mDisturbEnum = Cmd.CharSkillTypeEnum.FaceUpDisturbNormal;
    private Cmd.CharSkillTypeEnum mDiveCatchEnum = Cmd.CharSkillTypeEnum.CatchBallPounce;
    private Cmd.CharSkillTypeEnum mDunkEnum = Cmd.CharSkillTypeEnum.DunkNearCenter;
    private bool DunkResult;
    private bool m_bAnyDunk;
    private float m_fDunkElapsedTime;
    private Cmd.CharSkillTypeEnum mFaceUpEnum = Cmd.CharSkillTypeEnum.FaceUpStand;
    private float mElapsedTimeWA;
    private bool mFaceupWAEnable = true;
    private bool bCurFaceUp_isAuto = true;
    public Cmd.CharSkillTypeEnum mFakeAroundEnum = Cmd.CharSkillTypeEnum.StandBothLiftBall;
    private bool IsActiveState;
    private Character.FakeAroundStep fakeStep;
    private Character.FakeAroundType fakeType;
    private Vector3 fakeAroundSrcPos = Vector3.zero;
    private Vector3 fakeAroundSrcDir = Vector3.zero;
    private bool canFakeAroundInThisRound = true;
    private Cmd.CharSkillTypeEnum mInterceptEnum = Cmd.CharSkillTypeEnum.InterceptFlyingVectory;
    private Cmd.CharSkillTypeEnum mLayUpEnum = Cmd.CharSkillTypeEnum.LayUpNormal;
    private bool LayUpResult;
    private float m_fLayUpElapsedTime;
    private bool mLayup_DS_Pass;
    private Cmd.CharSkillTypeEnum eLayupPassSkill;
    private Cmd.CharSkillTypeEnum mMoveEnum = Cmd.CharSkillTypeEnum.MoveNoBall;
    private float m_fAniRatioMove = 1f;
    private Cmd.MsgPos tempMoveCmdMsgPos = new Cmd.MsgPos();
    private float fElpasedMoveCushionTime;
    private bool bMoveCushion;
    private Cmd.MsgPos tempCollisionMoveMsgPos = new Cmd.MsgPos();
    private Cmd.CharSkillTypeEnum mPassEnum = Cmd.CharSkillTypeEnum.PassNormal;
    private bool isDriveInPass;
    private Character passother;
    private float mAllyoopElapsedTime;
    private Cmd.CharSkillTypeEnum mPassInEnum = Cmd.CharSkillTypeEnum.CatchPassFrontMiddle;
    private Cmd.CharSkillTypeEnum mPivotEnum = Cmd.CharSkillTypeEnum.StandBoth;
    private float m_fAniRatioPivot = 1f;
    private bool isInitPivotParam = true;
    private float pivotTime;
    private Cmd.CharSkillTypeEnum mReBoundEnum = Cmd.CharSkillTypeEnum.ReBoundNormalFront;
    private float m_fReBoundElapsedTime;
    private float m_fReboundBindBallTime;
    private float m_fReboundDelayPlay;
    private bool m_bUniteBallAlready;
    private bool m_bReboundSuccess;
    private Cmd.CharSkillTypeEnum mRequestBallEnum = Cmd.CharSkillTypeEnum.RequestBallStand;
    private float mRequestBallElapsedTime;
    private Cmd.CharSkillTypeEnum mScreenEnum = Cmd.CharSkillTypeEnum.ScreenStand;
    private bool m_bScreenEnable = true;
    private float m_fScreenElapsed;
    private float mScreenElapsedTime;
    private ulong mScreenDestCharID;
    private Color avatarLightColor = new Color(1f, 0f, 0f);
    private Cmd.CharSkillTypeEnum mShootEnum = Cmd.CharSkillTypeEnum.ShootNormal;
    private Cmd.ShootSet mShootSet;
    private Cmd.CHARACTER_STATE m_eShootState;
    private Cmd.CharSkillTypeEnum m_eShootStateType;
    private float m_fShootElapsedTime;
    private PathShootParam mSendShootParam;
    public bool ShouldAllyoopShoot;
    private float mShootTime;
    private bool ShootResult;
    private Cmd.CharSkillTypeEnum mStandEnum = Cmd.CharSkillTypeEnum.StandNone;
    private float fMoveElapsedTime;
    private bool m_bBeginRotate;
    private Cmd.MsgPos tempStopMoveCmdMsgPos = new Cmd.MsgPos();
    private Cmd.MsgPos tempCollisionStandMsgPos = new Cmd.MsgPos();
    private Cmd.CharSkillTypeEnum mStealEnum = Cmd.CharSkillTypeEnum.StealInNormal;
    private float m_fAniRatioSteal = 1f;
    private Cmd.CharSkillTypeEnum mStealOutEnum = Cmd.CharSkillTypeEnum.StealOutNormal;
    private Cmd.CharSkillTypeEnum mTipInEnum = Cmd.CharSkillTypeEnum.ReboundNearTipIn1;
    private bool mTipinSuccess;
    private Cmd.CharSkillTypeEnum mTipOffEnum = Cmd.CharSkillTypeEnum.ReboundJumpBall;
    private Cmd.CharSkillTypeEnum mTipOutEnum = Cmd.CharSkillTypeEnum.ReboundJumpAgain;
    private bool mTipOutSuccess;

    public float StatRun {
        get { return mStatRun; }
        set { this.mStatRun = value; }
    }

    public float StatJump {
        get { return mStatJump; }
        set { this.mStatJump = value; }
    }
    
    public float StatStr {
        get { return mStatStr; }
        set { this.mStatStr = value; }
    }

    public float StatPass {
        get { return mStatPass; }
        set { this.mStatPass = value; }
    }

    public float StatDribble {
        get { return mStatDribble; }
        set { this.mStatDribble = value; }
    }

    public float StatRebound {
        get { return mStatRebound; }
        set { this.mStatRebound = value; }
    }

    public float StatBlock {
        get { return mStatBlock; }
        set { this.mStatBlock = value; }
    }

    public float StatSteal {
        get { return mStatSteal; }
        set { this.mStatSteal = value; }
    }

    public float Stat2Point {
        get { return mStat2Point; }
        set { this.mStat2Point = value; }
    }

    public float Stat3Point {
        get { return mStat3Point; }
        set { this.mStat3Point = value; }
    }

    public float StatDrive
    {
        get { return mStatDrive; }
        set { this.mStatDrive = value; }
    }

    public float StatClose
    {
        get { return mStatClose; }
        set { this.mStatClose = value; }
    }
	
	/// <summary>
	/// Full player ID; its upper 32 bits decide isNpc.
	/// </summary>
	protected ulong m_nID;
    public ulong mID
    {
        get { return m_nID; }
        set { m_nID = value; }
    }

    public bool isNpc
    {
        get
        {
            // An ID whose upper 32 bits are zero is an NPC. For example, 5 gives true, while
            // 0x100000005 gives 1 after the shift and so false.
            ulong uDestUserID = mID >> 32;
            if (uDestUserID == 0)
                return true;
            else
                return false;
        }
    }
   
    public bool OverTimeGameMoving = false;

    protected string m_sName = string.Empty;
    public string mName
    {
        get { return m_sName; }
        set { m_sName = value; }
    }

    private uint m_nMatchTimes;

    protected int m_nLevel;
    public int mLevel
    {
        get { return m_nLevel; }
        set { m_nLevel = value; }
    }

    public CSexType mSex
    {
        get
        {
            // Only a model sex of 2 maps to Female; any other value, including 0, maps to Male.
            if (mModelSex == 2)
                return CSexType.Female;

            return CSexType.Male;
        }
    }

    public CAvatar mAvatar;
    public GameObject mAvatarObj
    {
        get
        {
            // Without an avatar these accessors return null or zero, and the setters below do
            // nothing.
            if (mAvatar != null)
                return mAvatar.avatarModel;

            return null;
        }
    }

    public GameObject mBallLink;

    public SkeletonCtrl mSkeletonCtrl
    {
        get
        {
            if (mAvatar != null)
                return mAvatar.mSkeletonCtrl;

            return null;
        }
    }

    public Vector3 mEulerAngles
    {
        get
        {
            if (mAvatar != null)
                return mAvatar.GetEulerAngles();

            return Vector3.zero;
        }
        set
        {
            if (mAvatar != null)
                mAvatar.SetEulerAngles(value);
        }
    }

    public Vector3 mBornPos
    {
        get { return m_vecInitPos; }
    }

    public Vector3 mTransformPos
    {
        get
        {
            if (mAvatar != null)
                return mAvatar.GetPosition();

            return Vector3.zero;
        }
        set
        {
            if (mAvatar != null)
                mAvatar.SetPosition(value);
        }
    }

    public DirEnum mCharPosState
    {
        get
        {
            // Horizontal rim distance picks the region: below 2.425 is under the goal, up to and
            // including 6.75 is drive-in, and anything farther is three-point. For example, 5.0
            // gives REGION_DRIVEIN.
            float distance = GAGetDistance(mRimPos, mVecPos);
            if (distance < 2.425f)
                return DirEnum.REGION_GOALUNDER;

            if (distance <= SM_BOUNDARY)
                return DirEnum.REGION_DRIVEIN;

            return DirEnum.REGION_3POINT;
        }
    }

    public int iSector
    {
        get
        {
            // Standing exactly on the rim position gives sector 0.
            if (mVecPos == mRimPos)
            {
                mSector = 0;
            }
            else
            {
                Vector3 toChar = mVecPos - mRimPos;
                // Height is dropped so that jumping does not change the distance or the angle.
                toChar.y = 0f;

                float angle;
                // Players on either side of z = 10.5 measure their angle from opposite axes, so
                // both sides share the same sector numbering.
                if (mVecPos.z < 10.5f)
                    angle = Vector3.Angle(toChar, Vector3.left);
                else
                    angle = Vector3.Angle(toChar, Vector3.right);

                // Counts how many ring boundaries the distance has passed. For example, 4.0 passes
                // 2.3 and 3.5, which gives 2.
                int distanceIndex = 0;
                float distance = toChar.magnitude;
                for (int i = 0; i < shootDistanceList.Length; i++)
                {
                    if (distance < shootDistanceList[i])
                        break;
                    distanceIndex++;
                }

                // Beyond the last boundary of 7.9, five extra rings 1.8 wide are numbered 26 to 30
                // (5*5+1+i), with no angle split. For example, 10.0 misses 9.7 but falls under
                // 11.5, so i=1 and the sector is 27. Anything at or beyond 16.9 stays -1.
                if (distanceIndex == shootDistanceList.Length)
                {
                    mSector = -1;
                    for (int i = 0; i < 5; i++)
                    {
                        if (distance < shootDistanceList[shootDistanceList.Length - 1] + fDistanceStep * (i + 1))
                        {
                            mSector = shootDistanceList.Length * (shootAngleList.Length + 1) + 1 + i;
                            break;
                        }
                    }
                }
                else
                {
                    // Same counting over the angle cuts. For example, 80 degrees passes 34 and 70,
                    // which gives 2.
                    int angleIndex = 0;
                    for (int i = 0; i < shootAngleList.Length; i++)
                    {
                        if (angle < shootAngleList[i])
                            break;
                        angleIndex++;
                    }
                    // Inner sectors run from 1 to 25, five per ring. For example, distance index 2
                    // and angle index 2 give 2*5+2+1 = 13.
                    mSector = distanceIndex * (shootAngleList.Length + 1) + angleIndex + 1;
                }
            }
            return mSector;
        }
        set
        {
            mSector = value;
        }
    }

    public Vector3 mRimPos
    {
        // Both rim values come from the Basketery singleton each time they are read; nothing is
        // cached here.
        get { return SingletonO<Basketery>.Instance.GetRimPositon(); }
    }

    public float mRimDistance
    {
        get { return SingletonO<Basketery>.Instance.GetRimDistance(mVecPos); }
    }

    public CharacterSpeed mCharacterSpeed;

    public CharUI mCharUI;

    public float mSpeed
    {
        get
        {
            // With the ball, speed depends on the state and skill: BackDownMove uses 1.8,
            // BackDownMoveWithBody uses 1.0, and every other case uses the dribble-based default.
            if (this.hasBall)
            {
                switch (this.m_eCurState)
                {
                    case Cmd.CHARACTER_STATE.STATE_BACKDOWN:
                        Cmd.CharSkillTypeEnum curEnum = this.mCurStateType;
                        if (curEnum == Cmd.CharSkillTypeEnum.BackDownMove)
                        {
                            return Character.fDistanceStep;
                        }
                        else
                            if (curEnum == Cmd.CharSkillTypeEnum.BackDownMoveWithBody)
                            {
                                return 1.0f;
                            }
                            else
                            {
                                return mDefaultWithBallSpeed;
                            }
                    case Cmd.CHARACTER_STATE.STATE_DIRVEIN:
                    case Cmd.CHARACTER_STATE.STATE_MOVE:
                    case Cmd.CHARACTER_STATE.STATE_ONBALL:
                        return mDefaultWithBallSpeed;
                }
                return mDefaultWithBallSpeed;
            }
            else
            {
                // Without the ball, face-up and box-out use their own base values. For example,
                // StatRun 80 and StatJump 60 give 0.584+0.114+2.015 = 2.713 in face-up, and 3.113
                // in box-out.
                switch (this.m_eCurState)
                {
                    case Cmd.CHARACTER_STATE.STATE_FACEUP:
                        return this.StatRun * 0.0073f + this.StatJump * 0.0019f + 2.015f;
                    case Cmd.CHARACTER_STATE.STATE_BOXOUT:
                        return this.StatRun * 0.0073f + this.StatJump * 0.0019f + 2.415f;
                    case Cmd.CHARACTER_STATE.STATE_BACKDOWN:
                        if (this.mCurStateType == Cmd.CharSkillTypeEnum.BackDownStopLose)
                            return 1.0f;
                        else
                            return mDefaultNoBallSpeed;
                    default:
                        return mDefaultNoBallSpeed;
                }
            }

        }
        set
        {

        }
    }
    private float mDefaultWithBallSpeed
    {
        get
        {
            // Averages neither stat; it scales their sum. For example, StatRun 80 and StatDribble
            // 70 give 150*0.33*0.0208 + 2.375 ≈ 3.405.
            float defaultSpeed = (StatRun + StatDribble) * 0.33f * 0.0208f + 2.375f;
            return defaultSpeed;
        }
    }

    private float mDefaultNoBallSpeed
    {
        get
        {
            // Offence adds 3.135; defence and every other play state add 3.115, so an offensive
            // player without the ball is slightly faster.
            if (this.mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
            {
                return this.StatRun * 0.0073f + this.StatJump * 0.0019f + 3.135f;
            }
            else if (this.mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
            {
                return this.StatRun * 0.0073f + this.StatJump * 0.0019f + 3.115f;
            }
            else
            {
                return this.StatRun * 0.0073f + this.StatJump * 0.0019f + 3.115f;
            }
        }
    }
    public float mRotateSpeed
    {
        get
        {
            // Rotation follows the current move speed. For example, mSpeed 3.4 gives 5.1.
            return this.mSpeed * GOALUNDER_3SECOND;
        }
    }

    private const string dragEffectName = "Effect/MatchEffect/Trailing_smoke";
    private const string runEffectName = "Effect/MatchEffect/Running_smoke";
    public GameObject drageffectObj;
    public GameObject runeffectObj;

    /// <summary>
    /// Guard so that LoadAllRes builds everything only once per character.
    /// </summary>
    private bool bCreatedAlready = false;
    private bool bCanRequestball = true;
    /// <summary>
    /// Order matters here: parts are put on before CombineAvatar, and the layer, scale and outline
    /// are applied to the combined model. The skeleton must exist before the ball link and motion
    /// handler are set up, and the ball ownership subscription is made only once because of the
    /// guard.
    /// </summary>
    public void LoadAllRes()
    {
        if (bCreatedAlready)
        {
            return;
        }

        // Clears leftovers before building, so a retry after a failed avatar creation starts from
        // nothing.
        clearAllRes();

        mAvatar = CAvatar.CreateAvatar(mModelID, true);
        // Returns before the flag is set, so a later call tries again.
        if (mAvatar == null)
            return;

        mAvatar.mAvatarModel.transform.parent = CGameRoot.Instance.transform;
        
        Bip001 = mAvatar.mAvatarModel.FindNode("Bip001");

        // Each part ID in mPartList is put on in list order before the meshes are combined.
        int i = 0;
        while (i < mPartList.Count)
        {
            mAvatar.PutOn(mPartList[i]);
            ++i;
        }
        
        mAvatar.CombineAvatar();
        mAvatar.SetAvatarLayer(FSLayerConfig.DynamicLayer);
        mAvatar.SetScale(m_fModelScale, m_fModelScale, m_fModelScale);
        mAvatar.ChangeAmbientColor();
        mAvatar.SetAvatarOutLineWidth(0.006f);

        GameObject dragPartObj = mAvatar.avatarModel.transform.FindChild("EP_2").gameObject;
        
        if (dragPartObj != null)
        {
            // Trail and run effects exist only in a match with role tips and match UI enabled;
            // otherwise the fields stay null and the show methods below do nothing.
            if (CGameRoot.CurState == EStateType.Match && GameSysManager.bRoleMatchTips)
            {
                if (GameSysManager.isShowMatchUI)
                {
                    // Both effects start hidden under the EP_2 node; ControlShowBeBlockEffect and
                    // ControlShowRunEffect toggle them later.
                    drageffectObj = EffectSys.Instance.PlayEffectLoop(dragEffectName, dragPartObj.transform, Vector3.zero, Quaternion.identity, Vector3.one);
                    if (drageffectObj != null)
                    {
                        drageffectObj.SetActive(false);
                    }

                    runeffectObj = EffectSys.Instance.PlayEffectLoop(runEffectName, dragPartObj.transform, Vector3.zero, Quaternion.identity, Vector3.one);
                    if (runeffectObj != null)
                    {
                        runeffectObj.SetActive(false);
                    }
                }
            }
            
        }

        // Change Role's Skin Color to Gray
        SetSkinGray();

        mCharUI = new CharUI(this);

        // Speed component added to the avatar object, which is only valid once the avatar exists.
        mCharacterSpeed = mAvatarObj.AddComponent<CharacterSpeed>();


        // Hair animation is attached only for female models and is given this character.
        if (mSex == CSexType.Female)
        {
            HairAnimation haircomponent = mAvatarObj.AddComponent<HairAnimation>();
            haircomponent.mChar = this;
        }

        // The ball is tied to the right-hand bone of the skeleton.
        mBallLink = mSkeletonCtrl.m_bHand_r.gameObject;


        mMotionHander = new MotionHandler();
        mMotionHander.init(this);
        

        // Every newly built character starts at (8, 0, 5).
        this.SetMotionPos(new Vector3(8.0f, 0.0f, 5.0f), true);
        // Ball ownership changes call OnBallBelongIDChange on every loaded character, not only on
        // the new holder.
        BasketBall.OnBallPostBelongIDChange += OnBallBelongIDChange;

        addBottomEffect();
        InitMoveField();


        // Skill UI data is parsed only for the locally controlled player.
        if (isMe)
        {
            List<uint> normalSkill = SingletonO<SkillData>.Instance.NormalSkill;
            List<uint> fancySkill = SingletonO<SkillData>.Instance.FancySkill;
            List<CoachTable> coachSkill = SingletonO<CoachData>.Instance.coachSkill;
            SkillUtil.ParseUIskill(normalSkill, fancySkill, out UISkill_Normal_1, out UISkill_Random_1, out UISkill_Repeate_1);
            SkillUtil.ParseCoachSkill(coachSkill, out UISkill_Coach);

            // The pool is created once and reused, so a reload registers its skills into the same
            // pool.
            if (UISkill_Fancy_1 == null)
                UISkill_Fancy_1 = new AnimPool();

            UISkill_Fancy_1.Register(UISkill_Random_1, SkillType.SkillRandom);
            UISkill_Fancy_1.Register(UISkill_Repeate_1, SkillType.SkillRepeat);

            SkillPreview.Init();
            SkillPreview.UpdateUIPreviewSkill();
        }
        

        // Set last, so an early return leaves the character able to load again.
        bCreatedAlready = true;
    }

    /// <summary>
    /// Does nothing when the effect was never created.
    /// </summary>
    public void ControlShowRunEffect(bool bShow)
    {
        if (runeffectObj != null)
        {
            if (bShow)
            {
                runeffectObj.SetActive(true);
            }
            else
            {
                runeffectObj.SetActive(false);
            }
        }
    }

    public void ControlShowBeBlockEffect(bool bShow)
    {
        if (drageffectObj == null)
            return;
        if (bShow)
        {
            drageffectObj.SetActive(true);
        }
        else
        {
            drageffectObj.SetActive(false);
        }
    }

    /// <summary>
    /// Refreshes the bottom ring and the name UI after a state or team change.
    /// </summary>
    public void ResetEffectAndName()
    {
        updateBottomCircle();
        if (mCharUI != null)
        {
            mCharUI.UpdateCharUI();
        }
    }

    private bool bShowGlow = false;
    private Color showGlowColor = Color.white;
    /// <summary>
    /// Decides only from hasBall, not from the ID passed in. Every character clears its
    /// after-drive-in three-point flag; the new holder allows fake-around again and sparkles, and
    /// for the local player a get-ball tip appears only after a rebound or a pick-up catch.
    /// </summary>
    public void OnBallBelongIDChange(ulong belongID)
    {
        Is3PointShootAfterDirveIn = false;
        if (this.hasBall)
        {
            canFakeAroundInThisRound = true;
            AvatarSparkle();
            if (isMe)
            {
                if ((this.mCurState == Cmd.CHARACTER_STATE.STATE_REBOUND) ||
                    (this.mCurState == Cmd.CHARACTER_STATE.STATE_CATCH &&
                        (this.mCurStateType == Cmd.CharSkillTypeEnum.CatchMovePickUpMiddle ||
                        this.mCurStateType == Cmd.CharSkillTypeEnum.CatchPickUpBallFloor)))
                {
                    PlayCharHeadTipEffect(HeadTip.GetBall);
                }
            }
        }
    }

    private GameObject bottomCircle = null;
    private GameObject bottomShadow = null;

    /// <summary>
    /// Ring colour: the local or observed player gets yellow when the active UI is on and green
    /// otherwise, teammates get green, and opponents get none. A shadow is added only while
    /// ismBShadowOn is false. Existing objects are never replaced.
    /// </summary>
    private void addBottomEffect()
    {
        if (isMe || SingletonO<CharManager>.Instance.isOBCharID(mID))
        {
            if (GameSysManager.isShowActiveUI)
            {
                if (bottomCircle == null)
                {
                    bottomCircle = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomCircle_Yellow", null, Vector3.zero, Quaternion.identity, Vector3.one);
                }
            }
            else if (bottomCircle == null)
            {
                bottomCircle = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomCircle_Green"
                , null, Vector3.zero, Quaternion.identity, Vector3.one);
            }
        }
        else if (isTeammate)
        {
            if (bottomCircle == null)
            {
                bottomCircle = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomCircle_Green"
                    , null, Vector3.zero, Quaternion.identity, Vector3.one);
            }
        }
        if (bottomShadow == null && !GameSysManager.ismBShadowOn)
        {
            bottomShadow = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomShadow_Role"
            , null, Vector3.zero, Quaternion.identity, Vector3.one);
        }
    }

    /// <summary>
    /// Nulls the fields after destroying, so a later add or show builds new objects.
    /// </summary>
    public void delBottomEffect()
    {
        if (bottomCircle != null)
        {
            EffectSys.Instance.DestroyEffect(bottomCircle);
            bottomCircle = null;
        }
        if (bottomShadow != null)
        {
            EffectSys.Instance.DestroyEffect(bottomShadow);
            bottomShadow = null;
        }
    }

    /// <summary>
    /// Rebuilds any missing effect first, then puts both on the default layer so they render.
    /// </summary>
    public void showBottomEffect()
    {
        if (bottomCircle == null || bottomShadow == null)
        {
            addBottomEffect();
        }

        if (bottomCircle != null)
        {
            FSLayerConfig.SetObjectLayer(bottomCircle, FSLayerConfig.DefaultLayer);
        }

        if (bottomShadow != null)
        {
            FSLayerConfig.SetObjectLayer(bottomShadow, FSLayerConfig.DefaultLayer);
        }
    }

    /// <summary>
    /// Hides by moving the effects to the clip layer; the objects stay alive for a later show.
    /// </summary>
    public void hideBottomEffect()
    {
        if (bottomCircle != null)
        {
            FSLayerConfig.SetObjectLayer(bottomCircle, FSLayerConfig.ClipLayer);
        }

        if (bottomShadow != null)
        {
            FSLayerConfig.SetObjectLayer(bottomShadow, FSLayerConfig.ClipLayer);
        }
    }

    /// <summary>
    /// These top-effect and name methods pass straight to CharUI and do nothing before LoadAllRes
    /// has created it.
    /// </summary>
    public void delTopEffect()
    {
        if (mCharUI != null)
        {
            mCharUI.DelCharTopEffect();
        }
    }

    public void showTopEffect(BallEffect type = BallEffect.None)
    {
        if (mCharUI != null)
        {
            mCharUI.ShowCharTopEffect(type);
        }
    }

    public void hideTopEffect()
    {
        if (mCharUI != null)
        {
            mCharUI.HideCharTopEffect();
        }
    }

    public void ResetRoleName()
    {
        if (mCharUI != null)
        {
            mCharUI.ResetRoleName();
        }
    }

    private float sparkleTime = 1.0f;
    private bool bSparkle = false;
    private float elapsedSparkleTime = 0.0f;
    private float maxSparkle = 30.0f;
    private float minSparkle = 1.0f;

}
