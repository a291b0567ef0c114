/*
 * Plays the entrance cinematic shown before a game or an extra period. Init saves the camera pose
 * and each character's position and rotation, splits the characters into team 1 (home) and
 * everyone else (guest), hides the match UI, and picks an entrance variant from the movie type or
 * from the editor's debug choice. Update is then called every frame and passes control to that
 * variant's routine, which returns true while the entrance runs and false once it ends. Variant 1
 * plays camera paths loaded from XML files, one after another. The other variants step through
 * CameraParm shots from EntranceCameraDataSys, switching between a PrepareData state that places
 * each shot and an Update state that runs it. When shots or paths run out they call RevertAll,
 * which restores the saved state and relies on what Init stored.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FSCamera
{
    /// <summary>
    /// All state for one entrance is held in instance fields. Init clears the team lists and
    /// rewrites the snapshot arrays, but only RevertAll or the Finish branches set curCameraIndex
    /// back to 0, so a new entrance relies on the previous one having ended through one of those.
    /// </summary>
    public class ComponentBeginShow : FSComponent
    {
        /// <summary>
        /// Shot selector exposed through mtype. COUNT comes last, so its integer value is 3, the
        /// number of entries before it, NONE included.
        /// </summary>
        public enum CelebrateType
        {
            NONE,
            CELEBRATE_NORMAL,
            Camera3PointGoalIn,
            COUNT,
        }

        // 庆祝的镜头
        public CelebrateType mtype = CelebrateType.CELEBRATE_NORMAL;
        // 在进场镜头中的类型
        public EntranceType MEntranceType = EntranceType.EntranceType_1;
        //所有的人的当前位置信息
        List<Character> allCharList;
        //所有的人的home team的位置信息
        //所有的人的guest team的位置信息
        List<Character> homeTeamCharList = new List<Character>();
        List<Character> guestTeamCharList = new List<Character>();
        //备份操作之前每个人的Vec3 Pos
        Vector3[] originPos = new Vector3[6];
        //备份操作之前每个人的Quaternion Rot
        float[] originFloatRot = new float[6];
        public float showingHostTime = 3;
        public float showingGuestTime = 3;
        //用于记录相机控制的参数，在执行该镜头之前
        public CameraParm MCameraInitParm = new CameraParm();
        /// <summary>
        /// Three animation slots per team. The entrance 2 and AddtionType_1 setup routines fill
        /// them, and PrepareData reads slot i for team-list index i. This limits each team list to
        /// three characters when the slots are used.
        /// </summary>
        Cmd.CharSkillTypeEnum[] charSkillTypeEnumForHost = new Cmd.CharSkillTypeEnum[3];
        Cmd.CharSkillTypeEnum[] charSkillTypeEnumForGuest = new Cmd.CharSkillTypeEnum[3];

        /// <summary>
        /// Shot state machine for the data-driven variants. PrepareData places the shot at
        /// curCameraIndex, Update runs it until its LastingTime runs out, and Finish makes later
        /// calls return false.
        /// </summary>
        public EntranceCameraState MEntranceCameraState;
        public GameObject CameraFollowGameObject;
        /// <summary>
        /// Seconds left before the shot's fade fires. It is reloaded from FadeDelayTime in each
        /// PrepareData and set to 9999 once the fade starts, so the fade fires at most once per
        /// shot.
        /// </summary>
        public float CameraFadeDelayTime;
        int currentMoveIndex;
        float animPlayDelayTime;
        float cameraTranslateDelayTime;
        float cameraRotateDelayTime;
        /// <summary>
        /// Countdown for the current shot, loaded from LastingTime. When it drops below zero, the
        /// shot index moves forward.
        /// </summary>
        float cameraLastingTime;
        /// <summary>
        /// Delays before the home or guest characters start sliding in a shot. While a delay is
        /// positive it only counts down, and the slide waits.
        /// </summary>
        float homeTranslateDelayTime;
        float guestTranslateDelayTime;
        /// <summary>
        /// Remaining seconds of camera translation and rotation. Camera motion stops when these
        /// reach zero, while character sliding has no such limit and goes on until the shot's
        /// LastingTime ends.
        /// </summary>
        float cameraTranslateTime;
        float cameraRotateTime;

        /// <summary>
        /// 回复相机初始状态
        /// </summary>
        public void RevertCameraToInitState()
        {
            // Puts back the position, rotation and field of view saved in Init. RevertAll calls
            // this as part of its cleanup.
            MainCamera.transform.position = MCameraInitParm.Pos;
            MainCamera.transform.rotation = Quaternion.Euler(MCameraInitParm.Rot);
            MainCamera.fieldOfView = MCameraInitParm.Fov;
        }

        /// <summary>
        /// Camera paths for entrance 1, played in list order. Update_EntranceType_1 removes each
        /// path as it finishes, and an empty list ends the entrance.
        /// </summary>
        List<PathController> mCurPathList = new List<PathController>();
        /// <summary>
        /// Must run before Update. It saves the camera and characters, chooses MEntranceType, loads
        /// curEntranceParm, sets the PrepareData state, and calls the chosen variant's setup
        /// routine.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Detaches the ball and forces normal skins on all characters before their positions
            // are saved.
            BasketBall.Instance.separateBall();
            CharManager.Instance.ForceAllCharsSetSkinNormal();
            homeTeamCharList.Clear();
            guestTeamCharList.Clear();
            // Saves the camera before anything moves it. RevertAll restores these exact values
            // when the entrance ends.
            MCameraInitParm.Pos = MainCamera.transform.position;
            MCameraInitParm.Rot = MainCamera.transform.rotation.eulerAngles;
            MCameraInitParm.Fov = MainCamera.fieldOfView;

            // Reads the far clip plane configured for the begin-show camera type and applies it to
            // the active camera for the length of the entrance.
            float fCurrentCameraFar = CameraSys.Instance.GetCameraFarClipPlane(FSCameraType.CAMERABEGINSHOW);
            CameraSys.Instance.SetCameraFarClipPlane(fCurrentCameraFar);
            // With no ball transform, any movie type other than BEGINGAME1 is changed to
            // BEGINGAME1, so the path-driven entrance 1 is chosen below.
            if (BasketBall.Instance.BasketBallTransform == null && MatchSys.CurMovieType != Cmd.MovieType.MOVIE_TYPE_BEGINGAME1)
            {
                Debug.Log("ComponentBeginShow此时球还未创建");
                MatchSys.CurMovieType = Cmd.MovieType.MOVIE_TYPE_BEGINGAME1;
            }
            //设置播放动画
            switch (MatchSys.CurMovieType)
            {
                case Cmd.MovieType.MOVIE_TYPE_BEGINGAME1:
                    {
                        MEntranceType = EntranceType.EntranceType_1;
                    }
                    break;
                case Cmd.MovieType.MOVIE_TYPE_BEGINGAME2:
                    {
                        MEntranceType = EntranceType.EntranceType_2;
                    }
                    break;
                case Cmd.MovieType.MOVIE_TYPE_BEGINGAME3:
                    {
                        MEntranceType = EntranceType.EntranceType_3;
                    }
                    break;
                case Cmd.MovieType.MOVIE_TYPE_BEGINGAME4:
                    {
                        MEntranceType = EntranceType.EntranceType_4;
                    }
                    break;
                case Cmd.MovieType.MOVIE_TYPE_BEGINGAME5:
                    {
                        MEntranceType = EntranceType.EntranceType_5;
                    }
                    break;
                case Cmd.MovieType.MOVIE_TYPE_ADDTION1:
                    {
                        MEntranceType = EntranceType.AddtionType_1;
                    }
                    break;
                case Cmd.MovieType.MOVIE_TYPE_ADDTION2:
                    {
                        MEntranceType = EntranceType.AddtionType_2;
                    }
                    break;
                default: break;
            }
            // Saves each character's position and rotation at index i and sorts it by team.
            // mTeamID 1 means home, and every other value means guest.
            allCharList = CharManager.Instance.getListCharacters();
            for (int i = 0; i < allCharList.Count; i++)
            {
                Character ch = allCharList[i];
                originPos[i] = ch.mVecPos;
                originFloatRot[i] = ch.mfRotate;
                if (ch.mTeamID == 1)
                {
                    homeTeamCharList.Add(ch);
                }
                else
                {
                    guestTeamCharList.Add(ch);
                }
            }

            // The integer form of Random.Range excludes its upper bound, so this gives 0 or 1.
            ranNumber = Random.Range(0, 2);
            // The match UI stays hidden for the whole entrance, and RevertAll turns it back on.
            MatchSys.Instance.MatchUseUIVisible(false);
            //进场把底部特效关了
            for (int i = 0; i < allCharList.Count; i++)
            {
                Character ch = allCharList[i];
                // Bottom effects stay off during the entrance. RevertAll shows them again and
                // refreshes each character's bottom circle.
                ch.hideBottomEffect();
            }
            // In debug mode, the type chosen in the entrance editor data overrides the movie-based
            // choice. Otherwise the chosen type is written back there, so both sides agree on the
            // current type.
            if (EntranceCameraDataSys.Instance.DebugMode)
            {
                MEntranceType = EntranceCameraDataSys.Instance.currentEditEntranceType;
            }
            else
            {
                EntranceCameraDataSys.Instance.currentEditEntranceType = MEntranceType;
            }
            // The enum value is also the index into EntranceCameraData, so data entries must
            // follow EntranceType order.
            curEntranceParm = EntranceCameraDataSys.Instance.EntranceCameraData[(int)MEntranceType];
            // Each data-driven variant starts in PrepareData, so its first Update call places the
            // shot at curCameraIndex.
            MEntranceCameraState = EntranceCameraState.PrepareData;
            // Only entrance 1, entrance 2 and AddtionType_1 have setup bodies. The other Init_
            // routines are empty, and those variants place characters shot by shot in their update
            // routines.
            switch (MEntranceType)
            {
                case EntranceType.EntranceType_1:
                    Init_EntranceType_1();
                    break;
                case EntranceType.EntranceType_2:
                    Init_EntranceType_2();
                    break;
                case EntranceType.EntranceType_3:
                    Init_EntranceType_3();
                    break;
                case EntranceType.EntranceType_4:
                    Init_EntranceType_4();
                    break;
                case EntranceType.EntranceType_5:
                    Init_EntranceType_5();
                    break;
                case EntranceType.AddtionType_1:
                    Init_AddtionType_1();
                    break;
                case EntranceType.AddtionType_2:
                    Init_AddtionType_2();
                    break;
            }
        }
        //新罚球入场
        private void Init_AddtionType_2()
        {
        }
        //加赛入场
        private void Init_AddtionType_1()
        {
            // Deals overtime animations into the guest slots with no repeats: each drawn entry is
            // removed before the next draw. The list is then refilled for the host draw.
            List<Cmd.CharSkillTypeEnum> skillTypeList = new List<Cmd.CharSkillTypeEnum>();
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame1);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame2);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame3);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame4);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame5);
            // Count is read again after each removal, so the loop runs three times: Count is 5 at
            // i=0, 4 at i=1 and 3 at i=2, then i=3 fails against 2. The integer Random.Range
            // excludes its upper bound, so with Count 5 the first index comes from 0 to 3.
            for (int i = 0; i < skillTypeList.Count; i++)
            {
                int randomIndex = Random.Range(0, skillTypeList.Count - 1);
                var randomCharSkillTypeEnum = skillTypeList[randomIndex];
                charSkillTypeEnumForGuest[i] = randomCharSkillTypeEnum;
                skillTypeList.RemoveAt(randomIndex);
            }
            // Refills the same five entries, so the host draw does not depend on what the guest
            // draw took.
            skillTypeList.Clear();
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame1);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame2);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame3);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame4);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.OvertimeGame5);
            // Same three-pick draw as the guest loop above, this time writing the host slots.
            for (int i = 0; i < skillTypeList.Count; i++)
            {
                int randomIndex = Random.Range(0, skillTypeList.Count - 1);
                var randomCharSkillTypeEnum = skillTypeList[randomIndex];
                charSkillTypeEnumForHost[i] = randomCharSkillTypeEnum;
                skillTypeList.RemoveAt(randomIndex);
            }
        }
        //5入场
        private void Init_EntranceType_5()
        {
        }
        //4入场
        private void Init_EntranceType_4()
        {
        }

        /********************************************* 3场入场 **********************************************/
        private void Init_EntranceType_3()
        {
        }
        /********************************************* 2入场 **********************************************/
        private void Init_EntranceType_2()
        {
            //随机播放动画
            List<Cmd.CharSkillTypeEnum> skillTypeList = new List<Cmd.CharSkillTypeEnum>();
            // The guest slots get three different picks from five guest entrance animations, using
            // the same shrinking-list draw as the overtime setup.
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterGuest1);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterGuest2);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterGuest3);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterGuest4);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterGuest5);
            for (int i = 0; i < skillTypeList.Count; i++)
            {
                int randomIndex = Random.Range(0, skillTypeList.Count - 1);
                var randomCharSkillTypeEnum = skillTypeList[randomIndex];
                charSkillTypeEnumForGuest[i] = randomCharSkillTypeEnum;
                skillTypeList.RemoveAt(randomIndex);
            }
            skillTypeList.Clear();
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterHost1);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterHost2);
            skillTypeList.Add(Cmd.CharSkillTypeEnum.EnterHost3);
            // With three host animations, the bound Count + 2 still gives three passes: i=0
            // against 5, i=1 against 4, i=2 against 3. On the third pass Count is 1,
            // Random.Range(0, 0) returns 0, and the last remaining entry is taken.
            for (int i = 0; i < skillTypeList.Count + 2; i++)
            {
                int randomIndex = Random.Range(0, skillTypeList.Count - 1);
                var randomCharSkillTypeEnum = skillTypeList[randomIndex];
                charSkillTypeEnumForHost[i] = randomCharSkillTypeEnum;
                skillTypeList.RemoveAt(randomIndex);
            }
        }
        /// <summary>
        /// Sets a shot's starting pose in one step. Each PrepareData branch calls it before any
        /// motion, so every shot starts exactly where its data says.
        /// </summary>
        void InitCameraPosRotFov(Vector3 pos, Vector3 rot, float fov)
        {
            MainCamera.transform.position = pos;
            MainCamera.transform.rotation = Quaternion.Euler(rot);
            MainCamera.fieldOfView = fov;
        }

        int ranNumber;

        /********************************************* 1场入场 **********************************************/
        void Init_EntranceType_1()
        {
            // Clears paths left from an earlier run before new ones are loaded.
            for (int i = 0; i < mCurPathList.Count; i++)
            {
                mCurPathList[i].ClearData();
            }
            mCurPathList.Clear();

            PathController pPath;
            // Paths run in the order they are added. The first starts with Play(true); the second
            // is added with Play(false), and Update_EntranceType_1 calls Play(true) on it once it
            // reaches the front, if it is not already Running.
            pPath = AddPath("court_startAnimation_1_line.xml");
            if (pPath != null)
                pPath.Play(true);
            pPath = AddPath("court_startAnimation_2_line.xml");
            if (pPath != null)
                pPath.Play(false);
            // Time since the current path started, used to schedule the fade just before that path
            // ends.
            mCurrentTime = 0.0f;
        }

        float mCurrentTime = 0.0f;

        /// <summary>
        /// Each frame, only the first path in the Running state is advanced. A non-running path met
        /// before it gets Play(true) and resets the timer. A path that reports Finish is removed,
        /// so the next one moves to the front. Returns false, after RevertAll, once the list is
        /// empty.
        /// </summary>
        bool Update_EntranceType_1()
        {
            for (int i = 0; i < mCurPathList.Count; i++)
            {
                if (mCurPathList[i].aRunningState == PathController.RunningState.Running)
                {
                    // The fade is requested 0.7 s before the path's AllTime; for example, with
                    // AllTime 5 it fires just after 4.3 s. Setting the timer to float.MinValue
                    // keeps this test false for the rest of the path, because adding frame times
                    // cannot bring the timer back near zero.
                    if (mCurrentTime > mCurPathList[i].AllTime - 0.7f)
                    {
                        CameraSys.Instance.ResetFadeCamera(0.4f, 0.3f, 0.4f);

                        mCurrentTime = float.MinValue;
                    }

                    mCurPathList[i].UpdateLogic();
                    // The break right after the removal means no later index is read once the list
                    // has shifted.
                    if (mCurPathList[i].aRunningState == PathController.RunningState.Finish)
                        mCurPathList.RemoveAt(i);
                    break;
                }
                // Reached only for a path that is not Running and comes before any running one. It
                // is started, the fade timer restarts for it, and the loop moves on to the next
                // entry.
                mCurPathList[i].Play(true);
                mCurrentTime = 0.0f;
            }
            // An empty list ends the entrance, whether every path has finished or none was ever
            // added.
            if (mCurPathList.Count <= 0)
            {
                RevertAll();
                return false;

            }
            // The timer only advances on frames where the entrance is still running, so the fade
            // offset is measured from when the current path started.
            mCurrentTime += Time.deltaTime;
            return true;
        }
        /// <summary>
        /// 更新的时候，分段更新相机的位置
        /// </summary>
        /// <returns></returns>
        public override bool Update()
        {
            // Returns true to keep the entrance running. An unknown type ends it at once, without
            // calling RevertAll.
            switch (MEntranceType)
            {
                //入场1
                case EntranceType.EntranceType_1:
                    return Update_EntranceType_1();
                //入场2
                case EntranceType.EntranceType_2:
                    return Update_EntranceType_2();
                //入场3
                case EntranceType.EntranceType_3:
                    return Update_EntranceType_3();
                //入场4
                case EntranceType.EntranceType_4:
                    return Update_EntranceType_4();
                //入场5
                case EntranceType.EntranceType_5:
                    return Update_EntranceType_5();
                //加赛入场
                case EntranceType.AddtionType_1:
                    return Update_AddtionType_1();
                //罚球入场
                case EntranceType.AddtionType_2:
                    return Update_AddtionType_2();
                default: return false;
            }
        }

        /********************************************* 6号入场 **********************************************/
        bool Update_AddtionType_1()
        {
            // Overtime entrance driven by shot data. Only one shot plays, chosen by the team being
            // followed. Reaching the end runs RevertAll, sets Finish and returns false.
            switch (MEntranceCameraState)
            {
                // Which team is followed decides the shot: the observed character's team while
                // spectating, otherwise the local team ID.
                case EntranceCameraState.PrepareData:
                    {
                        //表示全部的镜头都已经跑过了
                        if (curCameraIndex >= curEntranceParm.CameraParm.Count())
                        {
                            MEntranceCameraState = EntranceCameraState.Finish;
                            //状态设置好
                            curCameraIndex = 0;
                            BasketBall.Instance.separateBall();
                            RevertAll();
                            return false;
                        }
                        //判定是否到第二个镜头，表示显示玩家时（和显示对方的镜头）
                        if (CharManager.Instance.isInOB)
                        {
                            Character ch = CharManager.Instance.GetOBCharacter();
                            if (ch.mTeamID == 1)
                            {
                                curCameraIndex = 1;
                            }
                            else
                            {
                                if (curCameraIndex == 1)
                                {
                                    RevertAll();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (CharManager.Instance.mMyTeamID == 1)
                            {
                                curCameraIndex = 1;
                            }
                            else
                            {
                                if (curCameraIndex == 1)
                                {
                                    RevertAll();
                                    return false;
                                }
                            }
                        }
                        // Data for the shot being placed. Everything below reads from it until the
                        // next PrepareData replaces it.
                        curCameraParm = curEntranceParm.CameraParm[curCameraIndex];
                        //设置相机位置
                        InitCameraPosRotFov(curCameraParm.Pos, curCameraParm.Rot, curCameraParm.Fov);
                        //设置相机持续时间
                        cameraLastingTime = curCameraParm.LastingTime;
                        //设置人物位置，播放动画
                        for (int i = 0; i < homeTeamCharList.Count; i++)
                        {
                            Character ch = homeTeamCharList[i];
                            ch.revEnterAnimation(charSkillTypeEnumForHost[i]);
                            ch.SetMotionPos(curCameraParm.homePos[i], true);
                            ch.SetMotionRotate(curCameraParm.homeAngle[i], true);
                        }
                        // Same for guests, using guestPos, gusetAngle and the guest skill slots,
                        // which need at least as many entries as the guest list.
                        for (int i = 0; i < guestTeamCharList.Count; i++)
                        {
                            Character ch = guestTeamCharList[i];
                            ch.revEnterAnimation(charSkillTypeEnumForGuest[i]);
                            ch.SetMotionPos(curCameraParm.guestPos[i], true);
                            ch.SetMotionRotate(curCameraParm.gusetAngle[i], true);
                        }
                        //设置相机推拉摇移的延迟时间&平移时间
                        cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                        homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                        guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                        MEntranceCameraState = EntranceCameraState.Update;
                        cameraTranslateTime = curCameraParm.TranslateTime;
                        cameraRotateTime = curCameraParm.RotateTime;
                        //itween移动
                        if (curCameraParm.NeedItweenTranslate == true)
                        {
                            iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                        }
                        // Resets the fade countdown, because the previous shot may have set it to
                        // 9999.
                        CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                    }
                    break;
                case EntranceCameraState.Update:
                    {
                        // Counts the shot down. Below zero, the index moves forward and the
                        // routine returns true, so the next frame's PrepareData either places the
                        // next shot or ends the entrance. For example, LastingTime 2 at 60 fps
                        // lasts about 120 frames.
                        cameraLastingTime -= Time.deltaTime;
                        if (cameraLastingTime < 0)
                        {
                            curCameraIndex++;
                            MEntranceCameraState = EntranceCameraState.PrepareData;
                            return true;
                        }
                        else
                        {
                            // The fade fires once FadeDelayTime has passed. Setting the countdown
                            // to 9999 stops it firing again before this shot ends.
                            if (curCameraParm.NeedCameraFade)
                            {
                                if (CameraFadeDelayTime > 0f)
                                {
                                    CameraFadeDelayTime -= Time.deltaTime;
                                }
                                else
                                {
                                    CameraFadeController.Instance.TriggerCameraFadeEnd(curCameraParm.FadeInTime, curCameraParm.FadeStateTime, curCameraParm.FadeOutTime);
                                    CameraFadeDelayTime = 9999f;
                                }
                            }
                            //如果相机需要translate的话
                            if (cameraTranslateDelayTime > 0f)
                            {
                                cameraTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedTranslate && cameraTranslateTime > 0f)
                            {
                                cameraTranslateTime -= Time.deltaTime;
                                MainCamera.transform.Translate(curCameraParm.TranslateVec.normalized * curCameraParm.TranslateSpd * Time.deltaTime);
                            }
                            //如果相机需要rotate的话
                            if (cameraRotateDelayTime > 0f)
                            {
                                cameraRotateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedRotate && cameraRotateTime > 0f)
                            {
                                cameraRotateTime -= Time.deltaTime;
                                MainCamera.transform.Rotate(curCameraParm.RotateVec.normalized * curCameraParm.RotateSpd * Time.deltaTime);
                            }
                            //如果Home队员需要平移
                            if (homeTranslateDelayTime > 0f)
                            {
                                homeTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.HomeNeedTranslate)
                            {
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.mAvatarObj.transform.Translate(curCameraParm.HomeTranslateVec.normalized * curCameraParm.HomeTranslateSpd * Time.deltaTime);
                                }
                            }
                            //如果Guest队员需要平移
                            if (guestTranslateDelayTime > 0f)
                            {
                                guestTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.GuestNeedTranslate)
                            {
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.mAvatarObj.transform.Translate(curCameraParm.GuestTranslateVec.normalized * curCameraParm.GuestTranslateSpd * Time.deltaTime);
                                }
                            }
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        // Once Finish is set, every later call returns false without touching the
                        // scene.
                        return false;
                    }
                default: break;
            }
            return true;
        }
        /********************************************* 7号入场 **********************************************/
        bool Update_AddtionType_2()
        {
            // Same shot flow as the overtime routine, except the followed team always comes from
            // mMyTeamID, with no check for spectating.
            switch (MEntranceCameraState)
            {
                case EntranceCameraState.PrepareData:
                    {
                        //表示全部的镜头都已经跑过了
                        if (curCameraIndex >= curEntranceParm.CameraParm.Count())
                        {
                            MEntranceCameraState = EntranceCameraState.Finish;
                            //状态设置好
                            curCameraIndex = 0;
                            BasketBall.Instance.separateBall();
                            RevertAll();
                            return false;
                        }
                        //第2个镜头只播放玩家的
                        if (CharManager.Instance.mMyTeamID == 1)
                        {
                            curCameraIndex = 1;
                        }
                        else
                        {
                            //当前镜头是第二个镜头了，需要跳过第二个镜头
                            if (curCameraIndex == 1)
                            {
                                RevertAll();
                                return false;
                            }
                        }
                        curCameraParm = curEntranceParm.CameraParm[curCameraIndex];
                        //设置相机位置
                        InitCameraPosRotFov(curCameraParm.Pos, curCameraParm.Rot, curCameraParm.Fov);
                        //设置相机持续时间
                        cameraLastingTime = curCameraParm.LastingTime;
                        //设置人物位置，播放动画
                        for (int i = 0; i < homeTeamCharList.Count; i++)
                        {
                            Character ch = homeTeamCharList[i];
                            // Init_AddtionType_2 fills no skill slots, so the animations come from
                            // whatever the arrays already hold: the enum's zero value on a fresh
                            // instance, or picks left from an earlier entrance.
                            ch.revEnterAnimation(charSkillTypeEnumForHost[i]);
                            ch.SetMotionPos(curCameraParm.homePos[i], true);
                            ch.SetMotionRotate(curCameraParm.homeAngle[i], true);
                        }
                        for (int i = 0; i < guestTeamCharList.Count; i++)
                        {
                            Character ch = guestTeamCharList[i];
                            ch.revEnterAnimation(charSkillTypeEnumForGuest[i]);
                            ch.SetMotionPos(curCameraParm.guestPos[i], true);
                            ch.SetMotionRotate(curCameraParm.gusetAngle[i], true);
                        }
                        //设置相机推拉摇移的延迟时间&平移时间
                        cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                        homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                        guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                        // The state flips to Update here, so the countdown and motion below start
                        // on the next frame.
                        MEntranceCameraState = EntranceCameraState.Update;
                        cameraTranslateTime = curCameraParm.TranslateTime;
                        cameraRotateTime = curCameraParm.RotateTime;
                        //itween移动
                        if (curCameraParm.NeedItweenTranslate == true)
                        {
                            iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                        }
                        CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                    }
                    break;
                case EntranceCameraState.Update:
                    {
                        // The per-frame part matches the overtime routine, including sliding
                        // characters through their avatar transforms in local space.
                        cameraLastingTime -= Time.deltaTime;
                        if (cameraLastingTime < 0)
                        {
                            curCameraIndex++;
                            MEntranceCameraState = EntranceCameraState.PrepareData;
                            return true;
                        }
                        else
                        {
                            if (curCameraParm.NeedCameraFade)
                            {
                                if (CameraFadeDelayTime > 0f)
                                {
                                    CameraFadeDelayTime -= Time.deltaTime;
                                }
                                else
                                {
                                    // Triggers the fade with the shot's in, hold and out times.
                                    // The 9999 set below stops it firing again during this shot.
                                    CameraFadeController.Instance.TriggerCameraFadeEnd(curCameraParm.FadeInTime, curCameraParm.FadeStateTime, curCameraParm.FadeOutTime);
                                    CameraFadeDelayTime = 9999f;
                                }
                            }
                            //如果相机需要translate的话
                            if (cameraTranslateDelayTime > 0f)
                            {
                                cameraTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedTranslate && cameraTranslateTime > 0f)
                            {
                                cameraTranslateTime -= Time.deltaTime;
                                MainCamera.transform.Translate(curCameraParm.TranslateVec.normalized * curCameraParm.TranslateSpd * Time.deltaTime);
                            }
                            //如果相机需要rotate的话
                            if (cameraRotateDelayTime > 0f)
                            {
                                cameraRotateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedRotate && cameraRotateTime > 0f)
                            {
                                cameraRotateTime -= Time.deltaTime;
                                MainCamera.transform.Rotate(curCameraParm.RotateVec.normalized * curCameraParm.RotateSpd * Time.deltaTime);
                            }
                            //如果Home队员需要平移
                            if (homeTranslateDelayTime > 0f)
                            {
                                homeTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.HomeNeedTranslate)
                            {
                                // Characters slide for the rest of the shot once their delay ends.
                                // Only the camera's own moves are limited by TranslateTime and
                                // RotateTime.
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.mAvatarObj.transform.Translate(curCameraParm.HomeTranslateVec.normalized * curCameraParm.HomeTranslateSpd * Time.deltaTime);
                                }
                            }
                            //如果Guest队员需要平移
                            if (guestTranslateDelayTime > 0f)
                            {
                                guestTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.GuestNeedTranslate)
                            {
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.mAvatarObj.transform.Translate(curCameraParm.GuestTranslateVec.normalized * curCameraParm.GuestTranslateSpd * Time.deltaTime);
                                }
                            }
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        return false;
                    }
                default: break;
            }
            return true;
        }
        /********************************************* 5入场 **********************************************/
        bool Update_EntranceType_5()
        {
            // Solo entrance: every shot shows only the local character, playing EnterFtf3 at
            // homePos[0], and everyone else is moved to Vector3.zero.
            switch (MEntranceCameraState)
            {
                case EntranceCameraState.PrepareData:
                    {
                        //表示全部的镜头都已经跑过了
                        if (curCameraIndex >= curEntranceParm.CameraParm.Count())
                        {
                            // RevertAll runs first and sets curCameraIndex back to 0 itself, then
                            // the state moves to Finish so later calls return false.
                            RevertAll();
                            MEntranceCameraState = EntranceCameraState.Finish;
                            return false;
                        }
                        //首先停止itween
                        iTween.Stop(Camera.main.gameObject);
                        curCameraParm = curEntranceParm.CameraParm[curCameraIndex];
                        //设置相机位置
                        InitCameraPosRotFov(curCameraParm.Pos, curCameraParm.Rot, curCameraParm.Fov);
                        //设置相机持续时间
                        cameraLastingTime = curCameraParm.LastingTime;
                        //设置人物位置，播放动画，base.MyCharacter
                        Character ch = CharManager.Instance.GetMyCharacter();
                        ch.revEnterAnimation(Cmd.CharSkillTypeEnum.EnterFtf3);
                        ch.SetMotionPos(curCameraParm.homePos[0], true);
                        ch.SetMotionRotate(curCameraParm.homeAngle[0], true);
                        //把基础队伍的所有角色设置到屏幕外去
                        for (int i = 0; i < guestTeamCharList.Count; i++)
                        {
                            Character ch2 = guestTeamCharList[i];
                            if (ch2.isMe == true)
                                continue;
                            ch2.SetMotionPos(Vector3.zero, true);
                        }
                        for (int i = 0; i < homeTeamCharList.Count; i++)
                        {
                            Character ch2 = homeTeamCharList[i];
                            if (ch2.isMe == true)
                                continue;
                            ch2.SetMotionPos(Vector3.zero, true);
                        }
                        //设置相机推拉摇移的延迟时间&平移时间
                        cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                        homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                        guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                        MEntranceCameraState = EntranceCameraState.Update;
                        cameraTranslateTime = curCameraParm.TranslateTime;
                        cameraRotateTime = curCameraParm.RotateTime;
                        //itween移动
                        if (curCameraParm.NeedItweenTranslate == true)
                        {
                            iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                        }
                        CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                    }
                    // Returns straight away, so no countdown or motion happens on the frame a shot
                    // is placed; those start on the next call.
                    return true;
                case EntranceCameraState.Update:
                    {
                        // Countdown and shot advance work as in the overtime routine. Here the
                        // next PrepareData also stops any running tween before placing the camera.
                        cameraLastingTime -= Time.deltaTime;
                        if (cameraLastingTime < 0)
                        {
                            curCameraIndex++;
                            MEntranceCameraState = EntranceCameraState.PrepareData;
                            return true;
                        }
                        else
                        {
                            if (curCameraParm.NeedCameraFade)
                            {
                                if (CameraFadeDelayTime > 0f)
                                {
                                    CameraFadeDelayTime -= Time.deltaTime;
                                }
                                else
                                {
                                    CameraFadeController.Instance.TriggerCameraFadeEnd(curCameraParm.FadeInTime, curCameraParm.FadeStateTime, curCameraParm.FadeOutTime);
                                    CameraFadeDelayTime = 9999f;
                                }
                            }
                            //如果相机需要translate的话
                            if (cameraTranslateDelayTime > 0f)
                            {
                                cameraTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedTranslate && cameraTranslateTime > 0f)
                            {
                                cameraTranslateTime -= Time.deltaTime;
                                MainCamera.transform.Translate(curCameraParm.TranslateVec.normalized * curCameraParm.TranslateSpd * Time.deltaTime);
                            }
                            //如果相机需要rotate的话
                            if (cameraRotateDelayTime > 0f)
                            {
                                cameraRotateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedRotate && cameraRotateTime > 0f)
                            {
                                cameraRotateTime -= Time.deltaTime;
                                MainCamera.transform.Rotate(curCameraParm.RotateVec.normalized * curCameraParm.RotateSpd * Time.deltaTime);
                            }
                            //如果Home队员需要平移
                            if (homeTranslateDelayTime > 0f)
                            {
                                homeTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.HomeNeedTranslate)
                            {
                                // For the home setting, only the local character slides: its
                                // mVecPos plus one step is written back through SetMotionPos. For
                                // example, HomeTranslateSpd 1.5 at deltaTime 0.02 moves it 0.03
                                // units per frame.
                                Character ch = CharManager.Instance.GetMyCharacter();
                                ch.SetMotionPos(ch.mVecPos + curCameraParm.HomeTranslateVec.normalized * curCameraParm.HomeTranslateSpd * Time.deltaTime, true);
                            }
                            //如果Guest队员需要平移
                            if (guestTranslateDelayTime > 0f)
                            {
                                guestTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.GuestNeedTranslate)
                            {
                                // Every guest slides here, including those moved to Vector3.zero,
                                // and the local character too if it is on the guest team.
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.GuestTranslateVec.normalized * curCameraParm.GuestTranslateSpd * Time.deltaTime, true);
                                }
                            }

                            //如果需要聚焦
                            if (curCameraParm.NeedFocusOnMe)
                            {
                                MainCamera.transform.LookAt(CharManager.Instance.GetMyCharacter().Bip001);
                            }
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        return false;
                    }
            }
            return true;
        }
        /********************************************* 4入场 **********************************************/
        bool Update_EntranceType_4()
        {
            // Same shot flow as variant 5, but the local character plays EnterFtf2 and has its
            // ball detached and its entrance ball destroyed when each shot is placed.
            switch (MEntranceCameraState)
            {
                case EntranceCameraState.PrepareData:
                    {
                        //表示全部的镜头都已经跑过了
                        if (curCameraIndex >= curEntranceParm.CameraParm.Count())
                        {
                            RevertAll();
                            MEntranceCameraState = EntranceCameraState.Finish;
                            return false;
                        }
                        //首先停止itween
                        iTween.Stop(Camera.main.gameObject);
                        curCameraParm = curEntranceParm.CameraParm[curCameraIndex];
                        //设置相机位置
                        InitCameraPosRotFov(curCameraParm.Pos, curCameraParm.Rot, curCameraParm.Fov);
                        //设置相机持续时间
                        cameraLastingTime = curCameraParm.LastingTime;
                        //设置人物位置，播放动画，base.MyCharacter
                        Character ch = CharManager.Instance.GetMyCharacter();
                        ch.revEnterAnimation(Cmd.CharSkillTypeEnum.EnterFtf2);
                        ch.SetMotionPos(curCameraParm.homePos[0], true);
                        ch.SetMotionRotate(curCameraParm.homeAngle[0], true);
                        //收回篮球
                        ch.SeperateBasketBall();
                        //DestroyEnterGameBasketBall
                        ch.DestroyEnterGameBasketBall();
                        //把基础队伍的所有角色设置到屏幕外去
                        for (int i = 0; i < guestTeamCharList.Count; i++)
                        {
                            Character ch2 = guestTeamCharList[i];
                            if (ch2.isMe == true)
                                continue;
                            ch2.SetMotionPos(Vector3.zero, true);
                        }
                        for (int i = 0; i < homeTeamCharList.Count; i++)
                        {
                            Character ch2 = homeTeamCharList[i];
                            if (ch2.isMe == true)
                                continue;
                            ch2.SetMotionPos(Vector3.zero, true);
                        }
                        //设置相机推拉摇移的延迟时间&平移时间
                        cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                        homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                        guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                        MEntranceCameraState = EntranceCameraState.Update;
                        cameraTranslateTime = curCameraParm.TranslateTime;
                        cameraRotateTime = curCameraParm.RotateTime;
                        //itween移动
                        if (curCameraParm.NeedItweenTranslate == true)
                        {
                            iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                        }
                        CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                    }
                    return true;
                case EntranceCameraState.Update:
                    {
                        cameraLastingTime -= Time.deltaTime;
                        if (cameraLastingTime < 0)
                        {
                            curCameraIndex++;
                            MEntranceCameraState = EntranceCameraState.PrepareData;
                            return true;
                        }
                        else
                        {
                            if (curCameraParm.NeedCameraFade)
                            {
                                if (CameraFadeDelayTime > 0f)
                                {
                                    CameraFadeDelayTime -= Time.deltaTime;
                                }
                                else
                                {
                                    CameraFadeController.Instance.TriggerCameraFadeEnd(curCameraParm.FadeInTime, curCameraParm.FadeStateTime, curCameraParm.FadeOutTime);
                                    CameraFadeDelayTime = 9999f;
                                }
                            }
                            //如果相机需要translate的话
                            if (cameraTranslateDelayTime > 0f)
                            {
                                cameraTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedTranslate && cameraTranslateTime > 0f)
                            {
                                cameraTranslateTime -= Time.deltaTime;
                                MainCamera.transform.Translate(curCameraParm.TranslateVec.normalized * curCameraParm.TranslateSpd * Time.deltaTime);
                            }
                            //如果相机需要rotate的话
                            if (cameraRotateDelayTime > 0f)
                            {
                                cameraRotateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedRotate && cameraRotateTime > 0f)
                            {
                                cameraRotateTime -= Time.deltaTime;
                                MainCamera.transform.Rotate(curCameraParm.RotateVec.normalized * curCameraParm.RotateSpd * Time.deltaTime);
                            }
                            //如果Home队员需要平移
                            if (homeTranslateDelayTime > 0f)
                            {
                                homeTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.HomeNeedTranslate)
                            {
                                // Unlike variant 5, the whole home team slides here, both the
                                // local character and any home teammates at Vector3.zero.
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.HomeTranslateVec.normalized * curCameraParm.HomeTranslateSpd * Time.deltaTime, true);
                                }
                            }
                            //如果Guest队员需要平移
                            if (guestTranslateDelayTime > 0f)
                            {
                                guestTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.GuestNeedTranslate)
                            {
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.GuestTranslateVec.normalized * curCameraParm.GuestTranslateSpd * Time.deltaTime, true);
                                }
                            }

                            //如果需要聚焦
                            if (curCameraParm.NeedFocusOnMe)
                            {
                                MainCamera.transform.LookAt(CharManager.Instance.GetMyCharacter().Bip001);
                            }
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        return false;
                    }
            }
            return true;
        }
        /********************************************* 3场入场 **********************************************/
        bool Update_EntranceType_3()
        {
            // Same flow as variant 4, but the local character plays EnterFtf1 in every shot.
            switch (MEntranceCameraState)
            {
                case EntranceCameraState.PrepareData:
                    {
                        //表示全部的镜头都已经跑过了
                        if (curCameraIndex >= curEntranceParm.CameraParm.Count())
                        {
                            RevertAll();
                            MEntranceCameraState = EntranceCameraState.Finish;
                            return false;
                        }
                        //首先停止itween
                        iTween.Stop(Camera.main.gameObject);
                        curCameraParm = curEntranceParm.CameraParm[curCameraIndex];
                        //设置相机位置
                        InitCameraPosRotFov(curCameraParm.Pos, curCameraParm.Rot, curCameraParm.Fov);
                        //设置相机持续时间
                        cameraLastingTime = curCameraParm.LastingTime;
                        //设置人物位置，播放动画，base.MyCharacter
                        Character ch = CharManager.Instance.GetMyCharacter();
                        // The animation is fixed per shot: EnterFtf1 here, EnterFtf2 in variant 4
                        // and EnterFtf3 in variant 5.
                        ch.revEnterAnimation(Cmd.CharSkillTypeEnum.EnterFtf1);
                        ch.SetMotionPos(curCameraParm.homePos[0], true);
                        ch.SetMotionRotate(curCameraParm.homeAngle[0], true);
                        //收回篮球
                        ch.SeperateBasketBall();
                        //DestroyEnterGameBasketBall
                        ch.DestroyEnterGameBasketBall();
                        //把基础队伍的所有角色设置到屏幕外去
                        for (int i = 0; i < guestTeamCharList.Count; i++)
                        {
                            Character ch2 = guestTeamCharList[i];
                            if (ch2.isMe == true)
                                continue;
                            ch2.SetMotionPos(Vector3.zero, true);
                        }
                        for (int i = 0; i < homeTeamCharList.Count; i++)
                        {
                            Character ch2 = homeTeamCharList[i];
                            if (ch2.isMe == true)
                                continue;
                            ch2.SetMotionPos(Vector3.zero, true);
                        }
                        //设置相机推拉摇移的延迟时间&平移时间
                        cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                        homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                        guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                        MEntranceCameraState = EntranceCameraState.Update;
                        cameraTranslateTime = curCameraParm.TranslateTime;
                        cameraRotateTime = curCameraParm.RotateTime;
                        //itween移动
                        if (curCameraParm.NeedItweenTranslate == true)
                        {
                            iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                        }
                        CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                    }
                    return true;
                case EntranceCameraState.Update:
                    {
                        // After a shot expires, the next call goes back to PrepareData, which
                        // places the next shot or, past the end, calls RevertAll and returns
                        // false.
                        cameraLastingTime -= Time.deltaTime;
                        if (cameraLastingTime < 0)
                        {
                            curCameraIndex++;
                            MEntranceCameraState = EntranceCameraState.PrepareData;
                            return true;
                        }
                        else
                        {
                            if (curCameraParm.NeedCameraFade)
                            {
                                if (CameraFadeDelayTime > 0f)
                                {
                                    CameraFadeDelayTime -= Time.deltaTime;
                                }
                                else
                                {
                                    CameraFadeController.Instance.TriggerCameraFadeEnd(curCameraParm.FadeInTime, curCameraParm.FadeStateTime, curCameraParm.FadeOutTime);
                                    CameraFadeDelayTime = 9999f;
                                }
                            }
                            //如果相机需要translate的话
                            if (cameraTranslateDelayTime > 0f)
                            {
                                cameraTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedTranslate && cameraTranslateTime > 0f)
                            {
                                cameraTranslateTime -= Time.deltaTime;
                                MainCamera.transform.Translate(curCameraParm.TranslateVec.normalized * curCameraParm.TranslateSpd * Time.deltaTime);
                            }
                            //如果相机需要rotate的话
                            if (cameraRotateDelayTime > 0f)
                            {
                                cameraRotateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedRotate && cameraRotateTime > 0f)
                            {
                                cameraRotateTime -= Time.deltaTime;
                                MainCamera.transform.Rotate(curCameraParm.RotateVec.normalized * curCameraParm.RotateSpd * Time.deltaTime);
                            }
                            //如果Home队员需要平移
                            if (homeTranslateDelayTime > 0f)
                            {
                                homeTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.HomeNeedTranslate)
                            {
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.HomeTranslateVec.normalized * curCameraParm.HomeTranslateSpd * Time.deltaTime, true);
                                }
                            }
                            //如果Guest队员需要平移
                            if (guestTranslateDelayTime > 0f)
                            {
                                guestTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.GuestNeedTranslate)
                            {
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.GuestTranslateVec.normalized * curCameraParm.GuestTranslateSpd * Time.deltaTime, true);
                                }
                            }

                            //如果需要聚焦
                            if (curCameraParm.NeedFocusOnMe)
                            {
                                MainCamera.transform.LookAt(CharManager.Instance.GetMyCharacter().Bip001);
                            }
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// Index of the shot being played in curEntranceParm.CameraParm. Shot changes move it
        /// forward, and RevertAll and the AddtionType Finish branches set it back to 0.
        /// </summary>
        int curCameraIndex = 0;
        CameraParm curCameraParm;
        EntranceParm curEntranceParm;
        /// <summary>
        /// 镜头是否需要更新
        /// </summary>
        /// <returns></returns>
        bool Update_EntranceType_2()
        {
            // Shot 1 is a solo shot of the local character, while every other shot lines up both
            // teams. In team shots, if the local character is not on the home list the teams swap
            // roles, so the local team always takes the home slots and the host animations.
            switch (MEntranceCameraState)
            {
                case EntranceCameraState.PrepareData:
                    {
                        //表示全部的镜头都已经跑过了
                        if (curCameraIndex >= curEntranceParm.CameraParm.Count())
                        {
                            RevertAll();
                            MEntranceCameraState = EntranceCameraState.Finish;
                            return false;
                        }
                        //首先停止itween
                        iTween.Stop(Camera.main.gameObject);
                        curCameraParm = curEntranceParm.CameraParm[curCameraIndex];
                        //设置相机位置
                        InitCameraPosRotFov(curCameraParm.Pos, curCameraParm.Rot, curCameraParm.Fov);
                        //设置相机持续时间
                        cameraLastingTime = curCameraParm.LastingTime;
                        //设置人物位置，播放动画，base.MyCharacter
                        if (curCameraIndex == 1)
                        {
                            Character ch = CharManager.Instance.GetMyCharacter();
                            // This local ranNumber hides the field of the same name. The integer
                            // range gives 0 or 1, so EnterFtf1 and EnterFtf2 are equally likely.
                            int ranNumber = Random.Range(0, 2);
                            if (ranNumber == 0)
                            {
                                ch.revEnterAnimation(Cmd.CharSkillTypeEnum.EnterFtf1);
                            }
                            else
                            {
                                ch.revEnterAnimation(Cmd.CharSkillTypeEnum.EnterFtf2);
                            }
                            ch.SetMotionPos(curCameraParm.homePos[0], true);
                            ch.SetMotionRotate(curCameraParm.homeAngle[0], true);
                            //收回篮球
                            ch.SeperateBasketBall();
                            //DestroyEnterGameBasketBall
                            ch.DestroyEnterGameBasketBall();
                            //把基础队伍的所有角色设置到屏幕外去
                            for (int i = 0; i < guestTeamCharList.Count; i++)
                            {
                                Character ch2 = guestTeamCharList[i];
                                if (ch2.isMe == true)
                                    continue;
                                ch2.SetMotionPos(Vector3.zero, true);
                            }
                            for (int i = 0; i < homeTeamCharList.Count; i++)
                            {
                                Character ch2 = homeTeamCharList[i];
                                if (ch2.isMe == true)
                                    continue;
                                ch2.SetMotionPos(Vector3.zero, true);
                            }
                            //设置相机推拉摇移的延迟时间&平移时间
                            cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                            homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                            guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                            MEntranceCameraState = EntranceCameraState.Update;
                            cameraTranslateTime = curCameraParm.TranslateTime;
                            cameraRotateTime = curCameraParm.RotateTime;
                            //itween移动
                            if (curCameraParm.NeedItweenTranslate == true)
                            {
                                iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                            }
                            CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                            // Returns straight away after the solo shot is placed. Team shots
                            // instead fall through to the break and return true below.
                            return true;
                        }
                        else
                        {
                            //设置人物位置，播放动画，base.MyCharacter
                            bool hasMe = false;
                            for (int i = 0; i < homeTeamCharList.Count; i++)
                            {
                                Character ch = homeTeamCharList[i];
                                if (ch.isMe == true)
                                {
                                    hasMe = true;
                                    break;
                                }
                            }
                            if (hasMe == true)
                            {
                                // The local team is home: home characters take host animations and
                                // home slots and have their balls cleaned up, and guests take the
                                // guest data.
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.revEnterAnimation(charSkillTypeEnumForHost[i]);
                                    ch.SetMotionPos(curCameraParm.homePos[i], true);
                                    ch.SetMotionRotate(curCameraParm.homeAngle[i], true);
                                    //收回篮球
                                    ch.SeperateBasketBall();
                                    //DestroyEnterGameBasketBall
                                    ch.DestroyEnterGameBasketBall();
                                }
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.revEnterAnimation(charSkillTypeEnumForGuest[i]);
                                    ch.SetMotionPos(curCameraParm.guestPos[i], true);
                                    ch.SetMotionRotate(curCameraParm.gusetAngle[i], true);
                                }
                            }
                            else
                            {
                                // The local team is guest: guests take host animations, homePos
                                // and homeAngle, and home characters take the guest data. Only the
                                // team in the home slots has its balls detached and destroyed.
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.revEnterAnimation(charSkillTypeEnumForHost[i]);
                                    ch.SetMotionPos(curCameraParm.homePos[i], true);
                                    ch.SetMotionRotate(curCameraParm.homeAngle[i], true);
                                    //收回篮球
                                    ch.SeperateBasketBall();
                                    //DestroyEnterGameBasketBall
                                    ch.DestroyEnterGameBasketBall();
                                }
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.revEnterAnimation(charSkillTypeEnumForGuest[i]);
                                    ch.SetMotionPos(curCameraParm.guestPos[i], true);
                                    ch.SetMotionRotate(curCameraParm.gusetAngle[i], true);
                                }
                            }
                            //设置相机推拉摇移的延迟时间&平移时间
                            cameraTranslateDelayTime = curCameraParm.TranslateDelayTime;
                            homeTranslateDelayTime = curCameraParm.HomeTranslateDelayTime;
                            guestTranslateDelayTime = curCameraParm.GuestTranslateDelayTime;
                            MEntranceCameraState = EntranceCameraState.Update;
                            cameraTranslateTime = curCameraParm.TranslateTime;
                            cameraRotateTime = curCameraParm.RotateTime;
                            //itween移动
                            if (curCameraParm.NeedItweenTranslate == true)
                            {
                                iTween.MoveTo(MainCamera.gameObject, curCameraParm.ItweenTranslatezDesPos, curCameraParm.ItweenTranslateTime);
                            }
                            CameraFadeDelayTime = curCameraParm.FadeDelayTime;
                        }
                    }
                    break;
                case EntranceCameraState.Update:
                    {
                        // Per-frame logic matches variants 3 to 5 but has no NeedFocusOnMe look-at
                        // step, so camera rotation comes only from RotateVec.
                        cameraLastingTime -= Time.deltaTime;
                        if (cameraLastingTime < 0)
                        {
                            curCameraIndex++;
                            MEntranceCameraState = EntranceCameraState.PrepareData;
                            return true;
                        }
                        else
                        {
                            if (curCameraParm.NeedCameraFade)
                            {
                                if (CameraFadeDelayTime > 0f)
                                {
                                    CameraFadeDelayTime -= Time.deltaTime;
                                }
                                else
                                {
                                    CameraFadeController.Instance.TriggerCameraFadeEnd(curCameraParm.FadeInTime, curCameraParm.FadeStateTime, curCameraParm.FadeOutTime);
                                    CameraFadeDelayTime = 9999f;
                                }
                            }
                            //如果相机需要translate的话
                            if (cameraTranslateDelayTime > 0f)
                            {
                                cameraTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedTranslate && cameraTranslateTime > 0f)
                            {
                                cameraTranslateTime -= Time.deltaTime;
                                MainCamera.transform.Translate(curCameraParm.TranslateVec.normalized * curCameraParm.TranslateSpd * Time.deltaTime);
                            }
                            //如果相机需要rotate的话
                            if (cameraRotateDelayTime > 0f)
                            {
                                cameraRotateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.NeedRotate && cameraRotateTime > 0f)
                            {
                                cameraRotateTime -= Time.deltaTime;
                                MainCamera.transform.Rotate(curCameraParm.RotateVec.normalized * curCameraParm.RotateSpd * Time.deltaTime);
                            }
                            //如果Home队员需要平移
                            if (homeTranslateDelayTime > 0f)
                            {
                                homeTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.HomeNeedTranslate)
                            {
                                // Home sliding moves every home character, whichever slots that
                                // team took in this shot.
                                for (int i = 0; i < homeTeamCharList.Count; i++)
                                {
                                    Character ch = homeTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.HomeTranslateVec.normalized * curCameraParm.HomeTranslateSpd * Time.deltaTime, true);
                                }
                            }
                            //如果Guest队员需要平移
                            if (guestTranslateDelayTime > 0f)
                            {
                                guestTranslateDelayTime -= Time.deltaTime;
                            }
                            else if (curCameraParm.GuestNeedTranslate)
                            {
                                for (int i = 0; i < guestTeamCharList.Count; i++)
                                {
                                    Character ch = guestTeamCharList[i];
                                    ch.SetMotionPos(ch.mVecPos + curCameraParm.GuestTranslateVec.normalized * curCameraParm.GuestTranslateSpd * Time.deltaTime, true);
                                }
                            }
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        return false;
                    }
                default: break;
            }
            return true;
        }
        /// <summary>
        /// Builds a camera path whose type depends on the file name once the directory and
        /// extension are stripped: '_line' gives PathLine, '_circle' PathCircle, '_orbit'
        /// PathOrbit. Each one drives the main camera. The result, null when the name is empty or
        /// matches no pattern, is added to mCurPathList either way and returned.
        /// </summary>
        private PathController AddPath(string fileName)
        {
            PathController path = null;

            if (!string.IsNullOrEmpty(fileName))
            {
                // For example, 'court_startAnimation_1_line.xml' becomes
                // 'court_startAnimation_1_line', which contains '_line' and so loads a PathLine.
                fileName = Path.GetFileNameWithoutExtension(fileName);

                if (fileName.Contains("_line"))
                {
                    path = new PathLine();
                    path.PathGameObj = MainCamera.gameObject;
                    path.LoadPath(fileName);
                    path.Reset(MainCamera);
                }
                else if (fileName.Contains("_circle"))
                {
                    path = new PathCircle();
                    path.LoadPath(fileName);
                    path.Reset(MainCamera);
                    path.PathGameObj = MainCamera.gameObject;
                }
                else if (fileName.Contains("_orbit"))
                {
                    path = new PathOrbit();
                    path.LoadPath(fileName);
                    path.Reset(MainCamera);
                    path.PathGameObj = MainCamera.gameObject;
                }
            }
            // The list order set here is the play order used by Update_EntranceType_1.
            mCurPathList.Add(path);
            return path;
        }

        /// <summary>
        /// Ends any variant and needs Init to have filled allCharList and the snapshots. It shows
        /// the match UI, restores the camera, and sets curCameraIndex to 0 so a later entrance
        /// starts at shot 0.
        /// </summary>
        public void RevertAll()
        {
            MatchSys.Instance.MatchUseUIVisible(true);
            RevertCameraToInitState();
            curCameraIndex = 0;
            // Restores each character from the snapshot at the same index, returns it to the
            // StandDefence standing state, brings back its bottom effect and circle, clears
            // OverTimeGameMoving, refreshes its UI and destroys its entrance ball.
            for (int i = 0; i < allCharList.Count; i++)
            {
                Character ch = allCharList[i];
                ch.SetMotionPos(originPos[i], true);
                ch.SetMotionRotate(originFloatRot[i], true);
                ch.revToStandState(Cmd.CharSkillTypeEnum.StandDefence);
                ch.showBottomEffect();
                ch.updateBottomCircle();
                ch.OverTimeGameMoving = false;
                ch.mCharUI.UpdateCharUI();
                ch.DestroyEnterGameBasketBall();
            }
            // The ball is detached only after every character has been restored.
            BasketBall.Instance.separateBall();
        }
    }
}
