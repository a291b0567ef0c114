/*
 * Runs a looping skill showcase on a UI avatar. PlayAniId looks up a show-skill table row for an
 * id, places the camera and the avatar's motion curve for the row's camera type, and sets whether
 * the ball is shown. It then casts the skill animation with animFinish as its callback. animFinish
 * either replays the same CurID at once, or plays a closing pose and replays after one second
 * through DelayPlay. While the animation runs, animation events (event id 80) separate the ball
 * and either tween it as a pass or hand a shot to the shared BasketBall singleton. For camera
 * types 3 and 7, SysLateUpdate eases the camera toward a child bone every frame, using state
 * (CameraType, MainCameraTarget, CurID) left behind by the last PlayAniId call.
 */
using Cmd;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hooks into the CGameSystem lifecycle through the SysEnter, SysLeave, SysUpdate and SysLateUpdate
/// overrides. All showcase state lives in instance fields that persist between PlayAniId calls.
/// </summary>
public class ShowSkillSys : CGameSystem
{
    /// <summary>
    /// Fetched lazily from CGameRoot and cached in _Instance. The lookup repeats only while it
    /// keeps returning null.
    /// </summary>
    public static ShowSkillSys Instance
    {
        get
        {
            if (ShowSkillSys._Instance == null)
            {
                ShowSkillSys._Instance = CGameRoot.GetGameSystem<ShowSkillSys>();
            }
            return ShowSkillSys._Instance;
        }
    }

    /// <summary>
    /// Event id 80 is the only event this system listens to, and it is routed to
    /// evtAnimationLogicEvent.
    /// </summary>
    public override SEventData[] GetEventMap()
    {
        return new SEventData[]
        {
            new SEventData(80, new DGameEventHandle(this.evtAnimationLogicEvent))
        };
    }

    /// <summary>
    /// Plays the idle stand clip on MUiAvatar with no finish callback, so nothing chains after it.
    /// It returns silently if the table manager or the animation row is missing.
    /// </summary>
    public void PlayAniStand()
    {
        // The female variant is the male id plus 1000000, so 1010101 becomes 2010101. PlayAniId
        // and animFinish use the same offset rule.
        int animId = 1010101;
        if (this.mSex == CSexType.Female)
        {
            animId += 1000000;
        }
        TableMgrSys instance = TableMgrSys.Instance;
        if (instance == null)
        {
            return;
        }
        SkillAnimationBase skillAnimationBase = instance.GetSkillAnimationBase(animId);
        if (skillAnimationBase == null)
        {
            return;
        }
        this.MUiAvatar.CastMagic(skillAnimationBase.aniName, 0UL, null, 1f, false);
    }

    /// <summary>
    /// Entry point for showing a skill, and also the loop target that animFinish and DelayPlay call
    /// again with the same CurID. Id 0 shows a static stand preview. Any other id is read from the
    /// show-skill table, and an unknown id logs and returns after CurID has already been updated.
    /// </summary>
    public void PlayAniId(uint id)
    {
        // Every call first marks the movie type, stops the shared ball's shoot path and rebinds
        // the ball to the avatar, before any id checks.
        MatchSys.CurMovieType = MovieType.MOVIE_TYPE_ADDTION1;
        SingletonO<BasketBall>.Instance.stopShootPath();
        this.MUiAvatar.BindBall();
        // haveChangedId is false only when the same id is replayed. Camera types 3 and 7 use it to
        // reset the camera rotation only for a new skill, so a looping replay keeps the
        // orientation that SysLateUpdate has eased toward.
        if (this.CurID == id)
        {
            this.haveChangedId = false;
        }
        else
        {
            this.haveChangedId = true;
        }
        this.CurID = id;
        if (this.MainCamera == null)
        {
            this.MainCamera = CameraSys.Instance.mMainCamera;
        }
        // The id 0 preview reuses the position and angles stored under key 1 in the camera tables.
        // It renders into the left half of the screen (rect width 0.5) and returns before any
        // table row or curve is touched.
        if (id == 0U)
        {
            this.PlayAniStand();
            this.MainCamera.transform.position = new Vector3(11.38f, 1.44f, 7.53f);
            this.MainCamera.transform.rotation = Quaternion.Euler(new Vector3(3.64f, -60.4f, 0f));
            this.MainCamera.fieldOfView = 50f;
            this.MainCamera.rect = new Rect(0f, 0f, 0.5f, 1f);
            this.MUiAvatar.SetEulerAngles(new Vector3(0f, 130.3f, 0f));
            this.MUiAvatar.SetPosition(new Vector3(8f, 0f, 9f));
            return;
        }
        // A null row leaves mShowSkillType null, and no animation is cast, so animFinish cannot
        // run for this id.
        this.mShowSkillType = TableMgrSys.Instance.GetShowSkillType((int)id);
        if (this.mShowSkillType == null)
        {
            Debug.Log(" if (mLoadingTipsType == null)");
            return;
        }
        // The unoffset animation id is kept in initSkillAnimation, so the special cases for
        // 1050201, 1340101 and 1370301 match for both sexes. The female offset is added only to
        // the local animId used for the lookup.
        int animId = (int)this.mShowSkillType.SkillAnimation;
        this.initSkillAnimation = animId;
        this.AnimationDistanceX = this.mShowSkillType.AnimationDistanceX;
        this.AnimationDistanceY = this.mShowSkillType.AnimationDistanceY;
        this.CameraType = this.mShowSkillType.CameraType;
        if (this.mSex == CSexType.Female)
        {
            animId += 1000000;
        }
        TableMgrSys instance = TableMgrSys.Instance;
        if (instance == null)
        {
            return;
        }
        SkillAnimationBase skillAnimationBase = instance.GetSkillAnimationBase(animId);
        if (skillAnimationBase == null)
        {
            return;
        }
        // Stops any iTween still moving the ball, such as a pass from BallFlyOutPass, before the
        // ball is re-added or rebound.
        if (this.MUiAvatar.GetBall() != null)
        {
            iTween.Stop(this.MUiAvatar.GetBall());
        }
        this.mAnimationType = this.mShowSkillType.AnimationType;
        if (this.MUiAvatar.GetBall() == null)
        {
            this.MUiAvatar.addBall();
            SingletonO<BasketBall>.Instance.ShowSkillAddBall();
        }
        this.MUiAvatar.BindBall();
        if (this.MainCamera == null)
        {
            this.MainCamera = CameraSys.Instance.mMainCamera;
        }
        // Resets to the full viewport. Camera types 3 and 7 narrow it back to the left half below.
        this.MainCamera.rect = new Rect(0f, 0f, 1f, 1f);
        // Type 3 skips the table because its branch below sets position, rotation and FOV itself.
        // Every other CameraType must be a key of the three dictionaries (1–21 or 999), or the
        // indexer throws KeyNotFoundException.
        if (this.CameraType != 3)
        {
            this.MainCamera.transform.position = ShowSkillSys.mainCameraInitPos[this.CameraType];
            this.MainCamera.transform.rotation = Quaternion.Euler(ShowSkillSys.mainCameraInitEuler[this.CameraType]);
            this.MainCamera.fieldOfView = (float)ShowSkillSys.mainCameraInitFOV[this.CameraType];
        }
        // x, y, z become the curve start position. Each camera type picks its own start; any type
        // not listed, including 999, uses (8, 0, 10).
        float x;
        float y;
        float z;
        // Types 1, 2, 4, 5, 6, 20, 21 and the default do not assign MainCameraTarget, so it keeps
        // whatever a previous call set. Types 3 and 7 to 19 point it at the model's "Bip001"
        // child.
        if (this.CameraType == 1)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(new Vector3(0f, 130.3f, 0f));
        }
        else if (this.CameraType == 2)
        {
            x = 8f;
            y = 0f;
            z = 7f;
        }
        else if (this.CameraType == 3)
        {
            // Type 3 position equals table entry 3. The rotation is reset and aimed at the target
            // only when the id changed, so replays continue from the eased rotation.
            this.MainCamera.transform.position = new Vector3(12.32f, 1.69f, 5.03f);
            if (this.haveChangedId)
            {
                this.MainCamera.transform.rotation = Quaternion.Euler(new Vector3(-1.68f, -17.08f, 0f));
            }
            this.MainCamera.fieldOfView = 50f;
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(new Vector3(0f, -11.7f, 0f));
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
            if (this.haveChangedId)
            {
                this.MainCamera.transform.LookAt(this.MainCameraTarget);
            }
            this.MainCamera.rect = new Rect(0f, 0f, 0.5f, 1f);
        }
        else if (this.CameraType == 4)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(new Vector3(0f, -11.7f, 0f));
        }
        else if (this.CameraType == 5)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(new Vector3(0f, -11.7f, 0f));
        }
        else if (this.CameraType == 6)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(new Vector3(0f, -11.7f, 0f));
        }
        else if (this.CameraType == 7)
        {
            // Type 7 takes its position from the table like the other types, but sets the rotation
            // and LookAt only on a new id, and renders into the left half of the screen.
            if (this.haveChangedId)
            {
                this.MainCamera.transform.rotation = Quaternion.Euler(new Vector3(-0.99f, -88.93f, 0f));
            }
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
            this.MainCamera.rect = new Rect(0f, 0f, 0.5f, 1f);
            if (this.haveChangedId)
            {
                this.MainCamera.transform.LookAt(this.MainCameraTarget);
            }
        }
        else if (this.CameraType == 8)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 9)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 10)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 11)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 12)
        {
            x = 8f;
            y = 0f;
            z = 5f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 13)
        {
            x = 8f;
            y = 0f;
            z = 6f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 14)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 15)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 16)
        {
            x = 8f;
            y = 0f;
            z = 6f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 17)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 18)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 19)
        {
            x = 8f;
            y = 0f;
            z = 3f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
            this.MainCameraTarget = this.MUiAvatar.mAvatar.mAvatarModel.transform.FindChild("Bip001");
        }
        else if (this.CameraType == 20)
        {
            x = 8f;
            y = 0f;
            z = 8f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
        }
        else if (this.CameraType == 21)
        {
            x = 8f;
            y = 0f;
            z = 3f;
            this.MUiAvatar.SetEulerAngles(Vector3.zero);
        }
        else
        {
            x = 8f;
            y = 0f;
            z = 10f;
        }
        // Example: with camera type 1 the start is (8, 0, 8). With AnimationDistanceX 2 and
        // AnimationDistanceY 3, the end is (10.1, 0, 11.1), or exactly (10, 0, 11) when the
        // animation type is 7. The end y is always 0, and AnimationDistanceY is added to z.
        this.MUiAvatar.mAvatar.SetCurveStartPos(skillAnimationBase.aniName, new Vector3(x, y, z));
        if (this.mAnimationType == 7)
        {
            this.MUiAvatar.mAvatar.SetCurveEndPos(skillAnimationBase.aniName, new Vector3(x + this.AnimationDistanceX, 0f, z + this.AnimationDistanceY));
        }
        else
        {
            this.MUiAvatar.mAvatar.SetCurveEndPos(skillAnimationBase.aniName, new Vector3(x + this.AnimationDistanceX + 0.1f, 0f, z + this.AnimationDistanceY + 0.1f));
        }
        // Replaces whatever facing the camera-type branch set with zero. After this line only the
        // switch below gives a non-zero facing: type 3 with 1050201, type 6 with 1340101, and type
        // 7.
        this.MUiAvatar.SetEulerAngles(Vector3.zero);
        // Forces the ball into the in-hand state before the clip starts, whatever state an earlier
        // shot left it in.
        SingletonO<BasketBall>.Instance.ForceChangeBallCurState(BALL_STATE.STATE_USEBALL);
        // Types 1–6, 8 and 9 show the ball and mark it as held at the end. Types 7 and 12 hide it
        // and clear the flag. Type 10 only logs and leaves HaveBallInTheEnd as it was. Any other
        // value, including 11, logs a configuration message.
        switch (this.mAnimationType)
        {
            case 1:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                break;
            case 2:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                break;
            case 3:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                if (this.initSkillAnimation == 1050201)
                {
                    this.MUiAvatar.SetEulerAngles(new Vector3(0f, 100f, 0f));
                }
                break;
            case 4:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                break;
            case 5:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                break;
            case 6:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                if (this.initSkillAnimation == 1340101)
                {
                    this.MUiAvatar.SetEulerAngles(new Vector3(0f, 180f, 0f));
                }
                break;
            case 7:
                this.MUiAvatar.showOrHideBall(false);
                this.HaveBallInTheEnd = false;
                this.MUiAvatar.SetEulerAngles(new Vector3(0f, 100f, 0f));
                break;
            case 8:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                break;
            case 9:
                this.MUiAvatar.showOrHideBall(true);
                this.HaveBallInTheEnd = true;
                break;
            case 10:
                Debug.Log("---内线分球---");
                break;
            case 12:
                this.MUiAvatar.showOrHideBall(false);
                this.HaveBallInTheEnd = false;
                break;
            default:
                Debug.Log("---请检查是否配错---");
                break;
        }
        // Curve positions computed by the avatar come back through OnPositionChange, which writes
        // them to the avatar's position.
        this.MUiAvatar.mAvatar.SetPositionChange(new OnPositionChange(this.OnPositionChange));
        // animFinish is the finish callback, which makes the showcase loop until the replay
        // conditions stop it.
        this.MUiAvatar.mAvatar.CastMagic(skillAnimationBase.aniName, 0UL, new MagicCaster.AnimationFinish(this.animFinish), 1f, false);
    }

    /// <summary>
    /// When IsInterval is 0, the stand clip is cast and the same skill is replayed immediately with
    /// no pause. Otherwise the closing pose depends on HaveBallInTheEnd, and the replay waits one
    /// second in DelayPlay.
    /// </summary>
    public void animFinish()
    {
        if (this.mShowSkillType.IsInterval == 0)
        {
            this.PlayAniStand();
            this.PlayAniId(this.CurID);
            return;
        }
        if (this.HaveBallInTheEnd)
        {
            // The closing pose uses the same female rule: 1010102 becomes 2010102.
            int animId = 1010102;
            if (this.mSex == CSexType.Female)
            {
                animId += 1000000;
            }
            TableMgrSys instance = TableMgrSys.Instance;
            if (instance == null)
            {
                // This return and the one below also skip DelayPlay, so a missing table or row
                // ends the loop.
                return;
            }
            SkillAnimationBase skillAnimationBase = instance.GetSkillAnimationBase(animId);
            if (skillAnimationBase == null)
            {
                return;
            }
            this.MUiAvatar.CastMagic(skillAnimationBase.aniName, 0UL, null, 1f, false);
        }
        else
        {
            this.PlayAniStand();
        }
        base.StartCoroutine(this.DelayPlay());
    }

    /// <summary>
    /// After one second, the skill is replayed only while CGameRoot.CurState is still Initial. If
    /// the state changed during the wait, the loop stops here.
    /// </summary>
    private IEnumerator DelayPlay()
    {
        yield return new WaitForSeconds(1f);
        if (CGameRoot.CurState == EStateType.Initial)
        {
            this.PlayAniId(this.CurID);
        }
        yield break;
    }

    /// <summary>
    /// Receives each curve point from the avatar and applies it as the model position.
    /// </summary>
    public void OnPositionChange(Vector3 curvec)
    {
        this.MUiAvatar.mAvatar.SetPosition(curvec);
    }

    /// <summary>
    /// Only animation type 4, and type 8 with animation 1370301, actually move the ball. Types 1–3
    /// and 5–7 do nothing, and any other type logs a configuration message. It is called after
    /// SeperateBall, so the ball is already detached when it is tweened.
    /// </summary>
    public void BallFlyOutJudge()
    {
        switch (this.mAnimationType)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                this.BallFlyOutPass(new Vector3(13f, 0.5f, 8f));
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                if (this.initSkillAnimation == 1370301)
                {
                    this.BallFlyOutPass(new Vector3(0f, 3f, 11f));
                }
                break;
            default:
                Debug.Log("请检查配置表是否有错");
                break;
        }
    }

    /// <summary>
    /// Moves the detached ball in a straight line to targetPos over 0.5 seconds. The next PlayAniId
    /// cancels the tween through iTween.Stop. It does nothing when the avatar has no ball.
    /// </summary>
    public void BallFlyOutPass(Vector3 targetPos)
    {
        if (this.MUiAvatar.GetBall() == null)
        {
            return;
        }
        Hashtable hashtable = new Hashtable();
        hashtable.Add("easetype", iTween.EaseType.linear);
        hashtable.Add("position", targetPos);
        hashtable.Add("time", 0.5f);
        iTween.MoveTo(this.MUiAvatar.GetBall(), hashtable);
    }

    /// <summary>
    /// Same linear 0.5-second tween as BallFlyOutPass, but always toward the fixed point (13, 5,
    /// 8).
    /// </summary>
    public void BallFlyOutShoot()
    {
        if (this.MUiAvatar.GetBall() == null)
        {
            return;
        }
        Hashtable hashtable = new Hashtable();
        hashtable.Add("easetype", iTween.EaseType.linear);
        hashtable.Add("position", new Vector3(13f, 5f, 8f));
        hashtable.Add("time", 0.5f);
        iTween.MoveTo(this.MUiAvatar.GetBall(), hashtable);
    }

    /// <summary>
    /// Handles animation key events only while GameStateManager.CurStateType is Initial. The first
    /// event parameter is cast to ActionKeyType, and every path returns false.
    /// </summary>
    public bool evtAnimationLogicEvent(IEvent evt)
    {
        if (GameStateManager.CurStateType != EStateType.Initial)
        {
            return false;
        }
        ActionKeyType actionKeyType = (ActionKeyType)(int)evt.GetParam1();
        switch (actionKeyType)
        {
            // Clears HaveBallInTheEnd because the ball has left the hands, so animFinish will
            // choose the stand pose instead of the held-ball pose.
            case ActionKeyType.MT_EVENTBEGIN:
                this.MUiAvatar.SeperateBall();
                this.BallFlyOutJudge();
                this.HaveBallInTheEnd = false;
                return false;
            case ActionKeyType.MT_CATCHBALL:
                return false;
            case ActionKeyType.MT_STEALBALL:
                return false;
            case ActionKeyType.MT_LOSEBALL:
                this.MUiAvatar.SeperateBall();
                this.BallFlyOutJudge();
                return false;
            case ActionKeyType.MT_BLOCKBALL:
                return false;
            // Builds a scripted, always-scoring shot from the current animation type. Type 1 uses
            // solution 0 as a dunk ending at (8, 3, 10.5). Other types use solution 1 with a shoot
            // distance of 5 from (8, 0, 6).
            case ActionKeyType.MT_SHOOTBALLOUT:
                this.MUiAvatar.SeperateBall();
                this.HaveBallInTheEnd = false;
                {
                    PathShootParam pathShootParam = new PathShootParam();
                    pathShootParam.bResultGoal = true;
                    PathShootParam param = pathShootParam;
                    ShootSolution shootSolution = null;
                    if (this.mAnimationType == 1)
                    {
                        param.mShootType = ShootTypeMode.Dunk;
                        shootSolution = ShootCurveManager.Instance.GetSolution(0);
                        // Requires GetSolution to return a solution whose succShootList has at
                        // least one entry.
                        param.mShootData = shootSolution.succShootList[0];
                        param.mShootPointDis = 0f;
                        param.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(8f, 3f, 10.5f);
                        param.succEndPos = new Vector3(8f, 3f, 10.5f);
                        param.succFlyTime = 0f;
                        param.succEndVec = new Vector3(8f, 3f, 10.5f);
                        param.iSector = 0;
                        param.mShootPointDis = 0f;
                        SingletonO<BasketBall>.Instance.setShootParam(param);
                        // For the dunk, tryShootBall runs before the state is forced to the
                        // lost-ball state. The ball is then placed directly at the rim point with
                        // a downward vector, the same placement pathShootFinish uses.
                        SingletonO<BasketBall>.Instance.tryShootBall();
                        SingletonO<BasketBall>.Instance.ForceChangeBallCurState(BALL_STATE.STATE_LOSEBALL);
                        SingletonO<BasketBall>.Instance.setBallState(0UL, false, new Vector3(8f, 3f, 10.5f), new Vector3(0f, -1f, 0f));
                    }
                    else if (this.mAnimationType == 2)
                    {
                        param.mShootType = ShootTypeMode.LayUp;
                        shootSolution = ShootCurveManager.Instance.GetSolution(1);
                        param.mShootData = shootSolution.succShootList[0];
                        param.mShootPointDis = 5f;
                        param.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(8f, 0f, 6f);
                        param.succEndPos = Vector3.zero;
                        param.succFlyTime = 3f;
                        param.succEndVec = Vector3.zero;
                        // Types 2 and 3 register pathShootFinish, so the ball is repositioned when
                        // the path ends. The final else branch registers nothing.
                        param.mFuncShootFinish = new PathShoot.OnPathShootFinish(this.pathShootFinish);
                        SingletonO<BasketBall>.Instance.setShootParam(param);
                        // The non-dunk order is: set the parameters, force the shooting state,
                        // then shoot.
                        SingletonO<BasketBall>.Instance.ForceChangeBallCurState(BALL_STATE.STATE_USEBALL_SHOOT);
                        SingletonO<BasketBall>.Instance.tryShootBall();
                    }
                    else if (this.mAnimationType == 3)
                    {
                        param.mShootType = ShootTypeMode.Normal;
                        shootSolution = ShootCurveManager.Instance.GetSolution(1);
                        param.mShootData = shootSolution.succShootList[0];
                        param.mShootPointDis = 5f;
                        param.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(8f, 0f, 6f);
                        param.succEndPos = Vector3.zero;
                        param.succFlyTime = 3f;
                        param.succEndVec = Vector3.zero;
                        param.mFuncShootFinish = new PathShoot.OnPathShootFinish(this.pathShootFinish);
                        SingletonO<BasketBall>.Instance.setShootParam(param);
                        SingletonO<BasketBall>.Instance.ForceChangeBallCurState(BALL_STATE.STATE_USEBALL_SHOOT);
                        SingletonO<BasketBall>.Instance.tryShootBall();
                    }
                    else
                    {
                        param.mShootType = ShootTypeMode.Normal;
                        shootSolution = ShootCurveManager.Instance.GetSolution(1);
                        param.mShootData = shootSolution.succShootList[0];
                        param.mShootPointDis = 5f;
                        param.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(8f, 0f, 6f);
                        param.succEndPos = Vector3.zero;
                        param.succFlyTime = 3f;
                        param.succEndVec = Vector3.zero;
                        SingletonO<BasketBall>.Instance.setShootParam(param);
                        SingletonO<BasketBall>.Instance.ForceChangeBallCurState(BALL_STATE.STATE_USEBALL_SHOOT);
                        SingletonO<BasketBall>.Instance.tryShootBall();
                    }
                }
                return false;
            // A lay-up release is handled like a lost ball: detach, then let BallFlyOutJudge
            // decide whether to tween it.
            case ActionKeyType.MT_LAYUPBALLOUT:
                this.MUiAvatar.SeperateBall();
                this.BallFlyOutJudge();
                return false;
            case ActionKeyType.MT_PIVOTSHOOT:
                return false;
            case ActionKeyType.MT_FAKEAROUND_SHOOT:
                return false;
            case ActionKeyType.MT_FAKEAROUNDFAKE_END:
                return false;
            case ActionKeyType.MT_BEGINROTATE:
                return false;
            case ActionKeyType.MT_ENDROTATE:
                return false;
            case ActionKeyType.MT_FAKEEND:
                return false;
            case ActionKeyType.MT_DFAKEEND:
                return false;
            case ActionKeyType.MT_REBOUNDBALL:
                return false;
            case ActionKeyType.MT_OTHERBEGIN:
                return false;
            case ActionKeyType.MT_ENDTRAIL:
                return false;
            case ActionKeyType.MT_BEGINSCALE:
                return false;
            case ActionKeyType.MT_ENDSCALE:
                return false;
            case ActionKeyType.MT_BEGINEFFECT:
                return false;
            case ActionKeyType.MT_ENDEFFECT:
                return false;
            case ActionKeyType.MT_DIRVEINPASS:
                return false;
            case ActionKeyType.MT_BLOCKTIMESTART:
                return false;
        }
        return false;
    }

    /// <summary>
    /// Called when a type 2 or 3 shot path finishes. It puts the ball at (8, 3, 10.5) with vector
    /// (0, -1, 0), matching the dunk branch.
    /// </summary>
    private void pathShootFinish()
    {
        SingletonO<BasketBall>.Instance.setBallState(0UL, false, new Vector3(8f, 3f, 10.5f), new Vector3(0f, -1f, 0f));
    }

    /// <summary>
    /// Initialises the Basketery singleton on entry, and always reports success.
    /// </summary>
    public override bool SysEnter()
    {
        SingletonO<Basketery>.Instance.Init();
        return true;
    }

    /// <summary>
    /// Forces the shared ball to its null state.
    /// </summary>
    public void ReturnToMainHall()
    {
        SingletonO<BasketBall>.Instance.ForceChangeBallCurState(BALL_STATE.STATE_NULL);
    }

    /// <summary>
    /// Restores the full viewport, which id 0 and camera types 3 and 7 narrow to half width. It
    /// also resets the movie type that PlayAniId set.
    /// </summary>
    public override void SysLeave()
    {
        SingletonO<BasketBall>.Instance.UnLoadAllRes();
        if (this.MainCamera != null)
        {
            this.MainCamera.rect = new Rect(0f, 0f, 1f, 1f);
        }
        MatchSys.CurMovieType = MovieType.MOVIE_TYPE_NONE;
    }

    /// <summary>
    /// Advances the shared ball's state machine by the frame time, every frame while the system is
    /// active.
    /// </summary>
    public override void SysUpdate()
    {
        SingletonO<BasketBall>.Instance.updateState(Time.deltaTime);
    }

    /// <summary>
    /// Eases the camera toward the target bone instead of snapping. It computes the LookAt
    /// rotation, then lerps from the old rotation with t = deltaTime × 5. At 60 fps t is about
    /// 0.083, so each frame closes roughly 8% of the remaining angle. For frames of 0.2 s or
    /// longer, t reaches 1 and the camera snaps.
    /// </summary>
    public override void SysLateUpdate()
    {
        if (this.CameraType == 7 && this.MainCameraTarget != null)
        {
            Quaternion rotation = this.MainCamera.transform.rotation;
            this.MainCamera.transform.LookAt(this.MainCameraTarget);
            Quaternion rotation2 = this.MainCamera.transform.rotation;
            this.MainCamera.transform.rotation = Quaternion.Lerp(rotation, rotation2, Time.deltaTime * 5f);
        }
        if (this.CameraType == 3 && this.MainCameraTarget != null)
        {
            Quaternion rotation3 = this.MainCamera.transform.rotation;
            this.MainCamera.transform.LookAt(this.MainCameraTarget);
            Quaternion rotation4 = this.MainCamera.transform.rotation;
            this.MainCamera.transform.rotation = Quaternion.Lerp(rotation3, rotation4, Time.deltaTime * 5f);
        }
    }

    /// <summary>
    /// Cache for Instance.
    /// </summary>
    private static ShowSkillSys _Instance = null;

    /// <summary>
    /// Must be assigned before PlayAniStand or PlayAniId runs; the code does not null-check it.
    /// </summary>
    public UIAvatar MUiAvatar;

    /// <summary>
    /// Starts true so the first skill is treated as a new id.
    /// </summary>
    public bool haveChangedId = true;

    /// <summary>
    /// Filled lazily from CameraSys the first time PlayAniId runs.
    /// </summary>
    public Camera MainCamera;

    public ShowMVPParm[] CurShowSkillData;

    public bool DebugMode;

    /// <summary>
    /// Female adds 1000000 to every animation id looked up here.
    /// </summary>
    public CSexType mSex;

    /// <summary>
    /// The row's AnimationType. It selects the ball visibility, the fly-out behaviour and the shot
    /// branch.
    /// </summary>
    private int mAnimationType;

    /// <summary>
    /// Added to the curve start x to get the end x.
    /// </summary>
    public float AnimationDistanceX;

    /// <summary>
    /// Added to the curve start z, not y, to get the end z.
    /// </summary>
    public float AnimationDistanceY;

    /// <summary>
    /// Camera positions keyed by CameraType 1–21 plus 999. The three camera tables share exactly
    /// these keys. Entries 8 and 18 hold the same position.
    /// </summary>
    private static readonly Dictionary<int, Vector3> mainCameraInitPos = new Dictionary<int, Vector3>
    {
        {
            1,
            new Vector3(11.38f, 1.44f, 7.53f)
        },
        {
            2,
            new Vector3(10.45f, 0.96f, 3.09f)
        },
        {
            3,
            new Vector3(12.32f, 1.69f, 5.03f)
        },
        {
            4,
            new Vector3(10.24f, 0.79f, 4.72f)
        },
        {
            5,
            new Vector3(9.93f, 1.21f, 4.31f)
        },
        {
            6,
            new Vector3(12.14f, 2.63f, 5.49f)
        },
        {
            7,
            new Vector3(11.83f, 1.67f, 10.27f)
        },
        {
            8,
            new Vector3(9.43f, 2.35f, 3.37f)
        },
        {
            9,
            new Vector3(7.66f, 1.1f, 5.25f)
        },
        {
            10,
            new Vector3(11.05f, 1.3f, 8.93f)
        },
        {
            11,
            new Vector3(11.13f, 3.7f, 3.88f)
        },
        {
            12,
            new Vector3(9f, 0.92f, 1.91f)
        },
        {
            13,
            new Vector3(12.11f, 1.05f, 4.11f)
        },
        {
            14,
            new Vector3(10.77f, 1.26f, 8.81f)
        },
        {
            15,
            new Vector3(11.59f, 1.91f, 5.5f)
        },
        {
            16,
            new Vector3(11.49f, 1.2f, 8.63f)
        },
        {
            17,
            new Vector3(8.6f, 1.35f, 4.82f)
        },
        {
            18,
            new Vector3(9.43f, 2.35f, 3.37f)
        },
        {
            19,
            new Vector3(11.25f, 1.35f, 6.12f)
        },
        {
            20,
            new Vector3(11.4f, 2.61f, 10.49f)
        },
        {
            21,
            new Vector3(12.48f, 1.44f, 4.59f)
        },
        {
            999,
            new Vector3(9.36f, 1.43f, 11.23f)
        }
    };

    /// <summary>
    /// Euler angles for the same keys, converted with Quaternion.Euler. Entries 4 and 5, and also 8
    /// and 18, are identical.
    /// </summary>
    private static readonly Dictionary<int, Vector3> mainCameraInitEuler = new Dictionary<int, Vector3>
    {
        {
            1,
            new Vector3(3.64f, -60.4f, 0f)
        },
        {
            2,
            new Vector3(6.05f, 3.19f, 0f)
        },
        {
            3,
            new Vector3(-1.68f, -17.08f, 0f)
        },
        {
            4,
            new Vector3(0.03f, 7.32f, 0f)
        },
        {
            5,
            new Vector3(0.03f, 7.32f, 0f)
        },
        {
            6,
            new Vector3(6.05f, -34.78f, 0f)
        },
        {
            7,
            new Vector3(-0.99f, -88.93f, 0f)
        },
        {
            8,
            new Vector3(3.47f, 10.07f, 0f)
        },
        {
            9,
            new Vector3(0.37f, 26.57f, 0f)
        },
        {
            10,
            new Vector3(8.45f, -86.35f, 0f)
        },
        {
            11,
            new Vector3(30.63f, 0.96f, 0f)
        },
        {
            12,
            new Vector3(3.3f, 1.99f, 0f)
        },
        {
            13,
            new Vector3(6.91f, -31.86f, 0f)
        },
        {
            14,
            new Vector3(14.64f, -82.23f, 0f)
        },
        {
            15,
            new Vector3(-0.3f, -15.7f, 0f)
        },
        {
            16,
            new Vector3(6.22f, -100.96f, 0f)
        },
        {
            17,
            new Vector3(11.03f, 3.54f, 0f)
        },
        {
            18,
            new Vector3(3.47f, 10.07f, 0f)
        },
        {
            19,
            new Vector3(2.78f, -99.24f, 0f)
        },
        {
            20,
            new Vector3(17.56f, -101.99f, 0f)
        },
        {
            21,
            new Vector3(-0.48f, -89.79f, 0f)
        },
        {
            999,
            new Vector3(16.02f, -128.05f, 0f)
        }
    };

    /// <summary>
    /// Every entry is 50, the same value the hard-coded type-3 and id 0 paths use.
    /// </summary>
    private static readonly Dictionary<int, int> mainCameraInitFOV = new Dictionary<int, int>
    {
        {
            1,
            50
        },
        {
            2,
            50
        },
        {
            3,
            50
        },
        {
            4,
            50
        },
        {
            5,
            50
        },
        {
            6,
            50
        },
        {
            7,
            50
        },
        {
            8,
            50
        },
        {
            9,
            50
        },
        {
            10,
            50
        },
        {
            11,
            50
        },
        {
            12,
            50
        },
        {
            13,
            50
        },
        {
            14,
            50
        },
        {
            15,
            50
        },
        {
            16,
            50
        },
        {
            17,
            50
        },
        {
            18,
            50
        },
        {
            19,
            50
        },
        {
            20,
            50
        },
        {
            21,
            50
        },
        {
            999,
            50
        }
    };

    /// <summary>
    /// Bone that SysLateUpdate eases toward for types 3 and 7. It persists across PlayAniId calls
    /// unless a later branch overwrites it.
    /// </summary>
    public Transform MainCameraTarget;

    /// <summary>
    /// Copied from the last row loaded. It stays 0 until a non-zero id loads successfully, and
    /// SysLateUpdate reads it every frame.
    /// </summary>
    public int CameraType;

    /// <summary>
    /// Last id requested. animFinish and DelayPlay replay it.
    /// </summary>
    public uint CurID;

    /// <summary>
    /// The row's SkillAnimation before the female offset.
    /// </summary>
    private int initSkillAnimation;

    /// <summary>
    /// Set by the animation-type switch and cleared when the ball leaves the hands. animFinish
    /// reads it to pick the closing pose.
    /// </summary>
    public bool HaveBallInTheEnd;

    /// <summary>
    /// Last row looked up. It is null after a failed lookup, and animFinish reads its IsInterval.
    /// </summary>
    public ShowSkillType mShowSkillType;
}
