/*
 * Drives the match replay and close-up camera through three stages. Init checks the current movie
 * type and turns it into a close-up index. It resets the time, fade and slow-move helpers with
 * that index, recreates param and places the camera with a setup method chosen per type. Update
 * runs every frame: it advances the time and screen-effect helpers, then dispatches on the same
 * movie type to a per-type routine. That routine aims the camera at the ball, at the ball holder's
 * m_Bip001 bone, or at the helper follow object. HitRim sets mHitRim, which switches those
 * routines from tracking the ball to drifting the helper object at slow-move helper speeds.
 */
using UnityEngine;

namespace FSCamera
{
    /// <summary>
    /// Works through the inherited MainCamera, LookTarget and param members. Init creates param as
    /// a FixParam before any setup method writes startPos, startEular or the state times into it.
    /// </summary>
    public class ComponentPlayBack : FSComponent
    {
        /// <summary>
        /// Count comes after the real members, so its value is 3, the number of entries before it
        /// including None.
        /// </summary>
        public enum PlayBackType
        {
            None,
            PlayBackNormal,
            Camera3PointGoalIn,

            Count
        }
        /// <summary>
        /// 记录跟随角色播放回放相机时角色镜头
        /// </summary>
        public GameObject MCameraActualFollowObj = null;
        /// <summary>
        /// 重新强制设置重放相机
        /// </summary>
        public static bool HaveForcedReplayPosAndRot = false;
        /// <summary>
        /// 已经重放机位的次数
        /// </summary>
        public int HaveReplayedTime = 0;

        public PlayBackType Mtype = PlayBackType.PlayBackNormal;
        /// <summary>
        /// The close-up index that CloseUpCameraDataSys returns for the current movie type. Init
        /// passes it to each helper's Reset so they all load data for the same shot.
        /// </summary>
        private int _curMovieIndex = 0;
        /// <summary>
        /// Stamped with Time.realtimeSinceStartup, which ignores Time.timeScale, so the debug
        /// duration in Clear still measures wall time during slow motion.
        /// </summary>
        public float MSendTime = 0;
        public float MFinishTime = 0;

        /// <summary>
        /// Stored without normalizing. Each update normalizes it before translating, so only its
        /// direction counts: either from the ball holder toward the basket, or straight down once
        /// the ball is free in a layup.
        /// </summary>
        public Vector3 MCameraActualFollowObjMoveDirection = Vector3.zero;
        /// <summary>
        /// 故意设置为Public 给其他类的查找用的
        /// </summary>
        public int[] RepeatCameraIndexArray = new int[3];//前几个重放的机位镜头
        public static float AutoAcculateSendServerTime = 0;//进Update 自动 累加 发送给服务器的时间
        public static float SendSeverTimeWithoutTimeScaleChange = 0;//进Update 自动不受Time.scale 影响而 累加 发送给服务器的时间
        /// <summary>
        /// 标识上一个播放的是篮球进框镜头
        /// </summary>	
        public static bool IsHitRimLast = false;
        Vector3 freeCameraBeginPos;
        Vector3 freeCameraBeginRot;
        /// <summary>
        /// Set by HitRim and cleared by Init. The layup and follow-with-slow-rotation updates also
        /// clear it when the ball is held again. It picks between each update's tracking branch and
        /// its drifting branch.
        /// </summary>
        bool mHitRim = false;


        public override void Init()
        {
            base.Init();
            // Without a camera, Init returns before anything is reset, so the helpers and param
            // keep whatever state they had.
            if (MainCamera == null)
            {
                return;
            }

            // Stops tweens still running on the camera, such as the shake started by HitRim, so
            // they do not fight the new placement.
            iTween.Stop(MainCamera.gameObject);
            IsHitRimLast = false;
            ProfilerSample.BeginSample("SetCameraFarClipPlane");
            // The far clip distance is looked up for the playback camera type and applied to the
            // shared camera.
            float farCp = CameraSys.Instance.GetCameraFarClipPlane(FSCameraType.CAMERAPLAYBACK);
            CameraSys.Instance.SetCameraFarClipPlane(farCp);
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("MCameraActualFollowObj");
            // The helper follow object is created lazily and reused across Inits until SysFinalize
            // destroys it. In debug mode it is a cube primitive with its renderer turned off,
            // otherwise an empty GameObject.
            if (MCameraActualFollowObj == null)
            {
                if (CloseUpCameraDataSys.Instance.DebugMode)
                {
                    MCameraActualFollowObj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    MCameraActualFollowObj.GetComponent<MeshRenderer>().enabled = false;
                }
                else
                {
                    MCameraActualFollowObj = new GameObject();
                    MCameraActualFollowObj.name = "CameraActualFollowObj";
                }
            }
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("OnCameraCloseUpTriggerCharsChangeSkinAndCharsOutLine");
            //帅出极限，屏幕灰暗，角色描边
            SingletonO<CharManager>.Instance.OnCameraCloseUpTriggerCharsChangeSkinAndCharsOutLine(0.003f);
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("_curMovieIndex");
            // Only the close-up types, above TEAM_HIGH_END and below CLOSEUP_END, are accepted. Any
            // other value logs an error and returns before the timers, fade, slow motion and screen
            // effects are reset and before param is recreated.
            if (MatchSys.CurMovieType > Cmd.MovieType.MOVIE_TYPE_TEAM_HIGH_END && MatchSys.CurMovieType < Cmd.MovieType.MOVIE_TYPE_CLOSEUP_END)
            {
                // The index must be obtained before the helper Reset calls below, which all
                // receive it.
                _curMovieIndex = CloseUpCameraDataSys.Instance.GetCurrentTypeIndex(MatchSys.CurMovieType);
            }
            else
            {
                Debug.LogError("回放 当前的 MatchSys.CurMovieType有误：" + MatchSys.CurMovieType);
                return;
            }
            ProfilerSample.EndSample();
            // Taken only after the type check passes, so a rejected type leaves MSendTime from the
            // previous shot.
            MSendTime = Time.realtimeSinceStartup;
            //子控制器初始化
            ProfilerSample.BeginSample("Reset");
            // The time helper is reset with the new index first, and SendCorrectMovieTime is
            // called right after it.
            SingletonO<CameraTimeController>.Instance.Reset(_curMovieIndex);
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("SendCorrectMovieTime");
            SingletonO<CameraTimeController>.Instance.SendCorrectMovieTime();
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("Reset2");
            SingletonO<CameraFadeController>.Instance.Reset(_curMovieIndex);
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("Reset3");
            SingletonO<CameraSlowMoveController>.Instance.Reset(_curMovieIndex);
            ProfilerSample.EndSample();

            // Cleared before the setup methods run, so a new shot always starts in the tracking
            // branch of its update.
            mHitRim = false;
            ProfilerSample.BeginSample("FixParam");
            // A fresh FixParam must exist before the switch, because every setup method except the
            // repeat one writes into param.
            param = new FixParam();
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("MatchSys.CurMovieType" + MatchSys.CurMovieType);
            // Several types share setups: OVERLOOK_FOLLOW2 and ALLYOOP use the FOLLOW1 setup, and
            // BUCKLEUP uses the FOLLOW setup. THREEPT_ADVANCING goes to InitCamera3PointGoalIn and
            // THREEPT_CLOSEUP to InitTrheeptAdvancing. Any type not listed gets the fixed overlook
            // pose.
            switch (MatchSys.CurMovieType)
            {
                case Cmd.MovieType.MOVIE_TYPE_THREEPT_ADVANCING:
                    InitCamera3PointGoalIn();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_THREEPT_CLOSEUP:
                    InitTrheeptAdvancing();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FOLLOW1:
                    Init_MOVIE_TYPE_OVERLOOK_FOLLOW1();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FOLLOW2:
                    Init_MOVIE_TYPE_OVERLOOK_FOLLOW1();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FIXEDPT:
                    Init_MOVIE_TYPE_OVERLOOK_FIXEDPT();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_LOOKUP_FIXEDPT:
                    Init_MOVIE_TYPE_LOOKUP_FIXEDPT();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_SIDELOOK:
                    Init_MOVIE_TYPE_SIDELOOK();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_WIDE:
                    Init_MOVIE_TYPE_OVERLOOK_WIDE();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_REPEAT:
                    Init_MOVIE_TYPE_REPEAT();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_FOLLOW:
                    Init_MOVIE_TYPE_FOLLOW();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_BUCKLEUP:
                    Init_MOVIE_TYPE_FOLLOW();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_LAYUP:
                    Init_MOVIE_TYPE_LAYUP();
                    break;
                case Cmd.MovieType.MOVIE_TYPE_ALLYOOP:
                    Init_MOVIE_TYPE_OVERLOOK_FOLLOW1();//特殊处理
                    break;
                default:
                    Init_MOVIE_TYPE_OVERLOOK_FIXEDPT();
                    break;
            }
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("Reset4");
            // The screen effect helper is reset last, after the camera has been placed for this
            // shot.
            SingletonO<ScreenEffectController>.Instance.Reset(_curMovieIndex);//光效子控制器init
            ProfilerSample.EndSample();
        }

        public override void SysFinalize()
        {
            base.SysFinalize();
            // After destruction the field compares equal to null under Unity's overloaded
            // equality, so a later Init builds a new helper object.
            Object.Destroy(MCameraActualFollowObj);
            // Every setup and update path dereferences param, so Init has to run again before the
            // component is updated.
            param = null;
        }

        public override void Clear()
        {
            // In debug mode the logged value is the realtime span from the accepted Init to this
            // Clear.
            MFinishTime = Time.realtimeSinceStartup;
            if (CloseUpCameraDataSys.Instance.DebugMode)
                Debug.Log("播这个镜头前后用了：" + (MFinishTime - MSendTime));
            // All five helpers are cleared before base.Clear runs. The ball trail helper is
            // cleared here even though Init never resets it.
            SingletonO<ScreenEffectController>.Instance.Clear();
            SingletonO<CameraTimeController>.Instance.Clear();
            SingletonO<BasketBallTrailController>.Instance.Clear();
            SingletonO<CameraFadeController>.Instance.Clear();
            SingletonO<CameraSlowMoveController>.Instance.Clear();
            base.Clear();
        }

        void Init_MOVIE_TYPE_OVERLOOK_FOLLOW1()
        {
            // The camera starts from a fixed spot with StateOneTime 3 and StateTwoTime 2.
            // startEular is read back after LookAt, so it depends on where the ball is at Init.
            param.startPos = new Vector3(11f, 1f, 13.5f);//相机初始化位置
            MainCamera.transform.localPosition = param.startPos;
            param.StateOneTime = 3f;
            param.StateTwoTime = 2f;
            //篮球
            LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
            MainCamera.transform.LookAt(LookTarget);
            param.startEular = MainCamera.transform.localEulerAngles;
        }
        private void Init_MOVIE_TYPE_OVERLOOK_FIXEDPT()
        {
            // Fixed pose with a 60 degree field of view. Update_MOVIE_TYPE_OVERLOOK returns
            // without moving the camera, so this shot stays static.
            param.startPos = new Vector3(5.6f, 4.8f, 7f);//相机初始化位置
            MainCamera.transform.localPosition = param.startPos;
            param.startEular = new Vector3(37f, 40f, 0);
            MainCamera.transform.localEulerAngles = param.startEular;
            MainCamera.fieldOfView = 60;
        }


        private void Init_MOVIE_TYPE_LOOKUP_FIXEDPT()
        {
            // Fixed upward-looking pose. Update has no case for LOOKUP_FIXEDPT, so the default
            // branch leaves this pose untouched.
            param.startPos = new Vector3(9.56f, 1.5f, 11.7f);
            MainCamera.transform.localPosition = param.startPos;
            param.startEular = new Vector3(-14.6f, -141.04f, 0.36f);
            MainCamera.transform.localEulerAngles = param.startEular;
            MainCamera.fieldOfView = 60;
        }

        void Init_MOVIE_TYPE_LAYUP()
        {
            // Starts from the right-hand spot at x 6.44. The left-hand spot at x 9.56 mirrors it
            // about x 8, since 6.44 + 9.56 = 16.
            param.startPos = new Vector3(6.44f, 1.5f, 11.7f);
            MainCamera.transform.localPosition = param.startPos;
            param.startEular = new Vector3(-11f, 128f, 0.28f);
            MainCamera.transform.localEulerAngles = param.startEular;
            MainCamera.fieldOfView = 60;

            // The target is the ball holder's m_Bip001 bone. When mBelongID names no character,
            // the ball transform is used instead.
            Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);
            if (ch == null)
            {
                LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
            }
            else
            {
                LookTarget = ch.mSkeletonCtrl.m_Bip001;
            }
            // Compares the target's world x with 8. For example, a target at x 5 moves the camera
            // to the 9.56 pose, which is the same as the lookup pose. The 60 degree field of view
            // is kept.
            if (LookTarget.transform.position.x < 8)
            {
                param.startPos = new Vector3(9.56f, 1.5f, 11.7f);
                MainCamera.transform.localPosition = param.startPos;
                param.startEular = new Vector3(-14.6f, -141.04f, 0.36f);
                MainCamera.transform.localEulerAngles = param.startEular;
            }
        }

        private void Init_MOVIE_TYPE_SIDELOOK()
        {
            // Only this fixed pose affects the camera here. The SIDELOOK update,
            // CamaraFollowCharWithSlowRotEnd, re-aims it every frame.
            param.startPos = new Vector3(5.1f, 1.62f, 7.06f);
            MainCamera.transform.localPosition = param.startPos;
            param.startEular = new Vector3(2.7f, 88.02f, 2.1f);
            MainCamera.transform.localEulerAngles = param.startEular;

            Vector3 GoalArea = SingletonO<Basketery>.Instance.GetPosition();
            Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);
        }

        /// <summary>
        /// 重放开始或结束前
        /// </summary>
        void InitPlayBackCamera_Normal()
        {
            // The cast yields null if param is not a FixParam. Init always creates one.
            FixParam fparam = param as FixParam;
            Vector3 Forward = LookTarget.forward;
            Vector3 pos = LookTarget.position;
            pos.y = 0;
            ;
            // The camera sits VecDis ahead of the target along its forward axis, at the absolute
            // height PosY whatever the target's height.
            Vector3 target = pos + Forward * fparam.VecDis;
            target.y = fparam.PosY;
            MainCamera.transform.position = target;
            Vector3 defaultFwd = -Forward;
            //Rotate to look at the basket
            Quaternion RotationToBasket = Quaternion.AngleAxis(Vector3.Angle(MainCamera.transform.forward, Vector3.forward), MainCamera.transform.right);
            float crossx = Vector3.Cross(MainCamera.transform.forward, Vector3.forward).x;
            if (crossx < 0)
                RotationToBasket = Quaternion.Inverse(RotationToBasket);

            MainCamera.transform.forward = RotationToBasket * MainCamera.transform.forward;
            //Rotate towards the opposite of forward direction
            float horDir = Vector3.Cross(MainCamera.transform.forward, defaultFwd).y;
            float angloffset = Vector3.Angle(MainCamera.transform.forward, defaultFwd);
            if (horDir < 0)
            {
                angloffset = 360 - angloffset;
            }
            Quaternion RotationToForward = Quaternion.AngleAxis(angloffset, MainCamera.transform.up);
            MainCamera.transform.forward = RotationToForward * MainCamera.transform.forward;
            //Rotate the view in x
            Quaternion RotationLocal = Quaternion.AngleAxis(fparam.RotateX, MainCamera.transform.right);
            RotationLocal = Quaternion.Inverse(RotationLocal);

            MainCamera.transform.forward = RotationLocal * MainCamera.transform.forward;
            // The sideways shift grows with the field of view: at 60 degrees tmp is 0.6. Translate
            // with a Transform moves along LookTarget's own right axis, not the camera's.
            float tmp = MainCamera.fieldOfView / 100f;
            MainCamera.transform.Translate(Vector3.right * tmp, LookTarget);
        }


        /// <summary>
        /// 3分推近镜头
        /// </summary>
        void InitCamera3PointGoalIn()
        {
            // Fixed spot aimed at the ball. startEular is read back after LookAt, so it reflects
            // the ball's position at Init.
            param.startPos = new Vector3(8, 4.576f, 10.7f);   //相机初始化位置
            MainCamera.transform.localPosition = param.startPos;

            LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
            MainCamera.transform.LookAt(LookTarget);
            param.startEular = MainCamera.transform.localEulerAngles;
        }

        /// <summary>
        /// THREEPT_ADVANCING
        /// </summary>
        void InitTrheeptAdvancing()
        {
            // Narrows the field of view to 45 degrees; the THREEPT_CLOSEUP update later zooms from
            // there.
            MainCamera.fieldOfView = 45;
            LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
            Vector3 basket = SingletonO<Basketery>.Instance.GetPosition();

            // Flattened basket-to-ball direction scaled to 4 units. If the ball is directly above
            // or below the basket, this is the zero vector and the camera ends up at the ball's x
            // and z.
            Vector3 tmpVec3 = LookTarget.transform.position - basket;
            tmpVec3.y = 0;
            tmpVec3.Normalize();
            tmpVec3 *= 4f;

            // Random.Range with ints excludes 10, so angle is 0 to 9. The five odd values give +45
            // and the five even values give -45, so each side is equally likely.
            int angle = Random.Range(0, 10);
            float angleParam = angle % 2 != 1 ? -45f : 45f;

            Quaternion quaternion = Quaternion.AngleAxis(angleParam, Vector3.up);
            // Example: ball at (8, y, 6), basket at (8, y, 10) gives (0, 0, -4). Rotating it +45
            // about up gives about (-2.83, 0, -2.83), so the camera sits near (5.17, 1.5, 3.17).
            tmpVec3 = quaternion * tmpVec3;

            Vector3 tmpPos3 = tmpVec3 + LookTarget.transform.position;
            tmpPos3.y = 1.5f;
            param.startPos = tmpPos3;

            // Only three bounds are clamped: x at least -1.1, x at most 17.7, z at most 13.6. z
            // has no lower bound.
            if (tmpPos3.x < -1.1f)
            {
                tmpPos3.x = -1.1f;
                param.startPos = tmpPos3;
            }
            if (tmpPos3.z > 13.6f)
            {
                tmpPos3.z = 13.6f;
                param.startPos = tmpPos3;
            }
            if (tmpPos3.x > 17.7f)
            {
                tmpPos3.x = 17.7f;
                param.startPos = tmpPos3;
            }
            MainCamera.transform.localPosition = param.startPos;
            // No startEular is stored for this shot; the rotation comes from the LookAt below.
            param.StateOneTime = 3f;
            param.StateTwoTime = 1f;
            MainCamera.transform.LookAt(LookTarget);
        }


        void Init_MOVIE_TYPE_OVERLOOK_WIDE()
        {
            // The stored startEular is overwritten on the camera at once by LookAt when a target
            // exists, so the camera's final rotation differs from param.startEular.
            param.startPos = new Vector3(8.05f, 5.38f, 10.77f);   //相机初始化位置
            MainCamera.transform.localPosition = param.startPos;
            param.startEular = new Vector3(68f, -179.92f, 8.9f);
            MainCamera.transform.localEulerAngles = param.startEular;

            Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);
            LookTarget = ch == null ? SingletonO<BasketBall>.Instance.BasketBallTransform : ch.mSkeletonCtrl.m_Bip001;
            if (LookTarget != null)
            {
                MainCamera.transform.LookAt(LookTarget);
            }
        }

        void Init_MOVIE_TYPE_REPEAT()
        {
            // Only the pose counter is reset. The camera is placed later, when
            // Update_MOVIE_TYPE_REPEAT sees HaveForcedReplayPosAndRot set.
            HaveReplayedTime = 0;
        }

        void Init_MOVIE_TYPE_FOLLOW()
        {
            //侧面跟随镜头
            param.startPos = new Vector3(5.6f, 4.8f, 7f);   //相机初始化位置
            // Default pose at x 5.6 with yaw 40. The alternative pose at x 10.4 with yaw -40
            // mirrors it about x 8.
            MainCamera.transform.localPosition = param.startPos;
            param.startEular = new Vector3(37f, 40f, 0);
            MainCamera.transform.localEulerAngles = param.startEular;
            MainCamera.fieldOfView = 60;

            Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);
            if (ch == null) 
            {
                LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
            }
            else
            {
                LookTarget = ch.mSkeletonCtrl.m_Bip001;
            }
            // The helper object, created earlier in Init, starts on the target. Its move direction
            // points from the target toward the basket.
            MCameraActualFollowObj.transform.position = LookTarget.position;
            MCameraActualFollowObjMoveDirection = SingletonO<Basketery>.Instance.GetPosition() - LookTarget.position;
            if (LookTarget.transform.position.x < 8)
            {
                param.startPos = new Vector3(10.4f, 4.8f, 7f);   //相机初始化位置
                MainCamera.transform.localPosition = param.startPos;
                param.startEular = new Vector3(37f, -40f, 0);
                MainCamera.transform.localEulerAngles = param.startEular;

                //追随数据统一
                SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.CameraRotSpd = -SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.CameraRotSpd;

                
            }
        }

        /// <summary>
        /// 返回false则停止播放过渡动画
        /// </summary>
        /// <returns></returns>
        public override bool Update()
        {

            // A false result from the base class ends playback at once, before any helper or
            // camera update.
            if (!base.Update())
            {
                return false;
            }
            // The time and screen effect helpers only advance while the time helper reports a
            // nonzero total duration.
            if (SingletonO<CameraTimeController>.Instance.PlayBackWholeAnimationDuration != 0)//镜头切换子控制器
            {
                SingletonO<CameraTimeController>.Instance.Update();
                SingletonO<ScreenEffectController>.Instance.Update();//光效子控制器
            }
            switch (MatchSys.CurMovieType)
            {
                case Cmd.MovieType.MOVIE_TYPE_THREEPT_CLOSEUP:
                    // THREEPT_CLOSEUP is handled inline. Before the rim is hit and while the ball
                    // is free, the camera tracks the ball and zooms.
                    if (!mHitRim)
                    {
                        if (SingletonO<BasketBall>.Instance.isFree)
                        {
                            LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
                            MainCamera.transform.LookAt(LookTarget);
                            // While StateOneTime is above 1.9, the camera zooms in at 45 degrees
                            // per second down to a floor of 5. Starting from 45 that takes about
                            // 40/45, or 0.9 seconds. Otherwise it widens at 10 degrees per second
                            // with no cap.
                            if (param.StateOneTime > 1.9f)
                            {
                                MainCamera.fieldOfView -= 45f * Time.deltaTime;
                                if (MainCamera.fieldOfView < 5)
                                    MainCamera.fieldOfView = 5;
                            }
                            else
                            {
                                MainCamera.fieldOfView += 10f * Time.deltaTime;
                            }
                            // Keeps the helper object on the ball, so it starts from the ball's
                            // position when the rim is hit.
                            MCameraActualFollowObj.transform.position = SingletonO<BasketBall>.Instance.GetPos();
                        }
                        else
                        {
                            MainCamera.transform.LookAt(LookTarget);
                        }
                    }
                    else
                    {
                        // IsHitRimLast is static and set outside this class. When true, the helper
                        // sinks at the slow-move helper's speed and the camera follows it;
                        // otherwise the helper keeps snapping to the ball.
                        if (IsHitRimLast)
                        {
                            MCameraActualFollowObj.transform.Translate(-Vector3.up * Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.CubeMoveUpdate());
                            MainCamera.transform.LookAt(MCameraActualFollowObj.transform);
                        }
                        else
                        {
                            MCameraActualFollowObj.transform.position = SingletonO<BasketBall>.Instance.GetPos();
                            MainCamera.transform.LookAt(LookTarget);
                        }
                    }
                    return true;
                case Cmd.MovieType.MOVIE_TYPE_THREEPT_ADVANCING:
                    return UdpateTHREEPT_ADVANCING();
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FOLLOW1:
                    return CamaraFollowCharWithSlowRotEnd();
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FOLLOW2:
                    return CamaraFollowCharWithSlowRotEnd();
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK:
                    return Update_MOVIE_TYPE_OVERLOOK();
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_FIXEDPT:
                    return Update_MOVIE_TYPE_OVERLOOK();
                case Cmd.MovieType.MOVIE_TYPE_OVERLOOK_WIDE:
                    return CamaraFollowCharWithSlowRotEnd();
                case Cmd.MovieType.MOVIE_TYPE_FOLLOW:
                    return Update_MOVIE_TYPE_FOLLOW();
                case Cmd.MovieType.MOVIE_TYPE_REPEAT:
                    return Update_MOVIE_TYPE_REPEAT();
                case Cmd.MovieType.MOVIE_TYPE_SIDELOOK:
                    return CamaraFollowCharWithSlowRotEnd();
                case Cmd.MovieType.MOVIE_TYPE_BUCKLEUP:
                    return Update_MOVIE_TYPE_FOLLOW();
                case Cmd.MovieType.MOVIE_TYPE_LAYUP:
                    return Update_MOVIE_TYPE_LAYUP();
                case Cmd.MovieType.MOVIE_TYPE_ALLYOOP:
                    return CamaraFollowCharWithSlowRotEnd();//AllyOop直接跳转到 CamaraFollowCharWithSlowRotEnd
                default:
                    return true;
            }
        }

        bool UdpateTHREEPT_ADVANCING()
        {
            if (!mHitRim)
            {
                // The camera stops re-aiming once the rim is hit. iTween.MoveUpdate still eases
                // the helper toward the ball over CubeMoveTime every frame.
                MainCamera.transform.LookAt(LookTarget);
            }
            iTween.MoveUpdate(MCameraActualFollowObj.gameObject, SingletonO<BasketBall>.Instance.GetPos(), SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.CubeMoveTime);
            return true;
        }
        public bool Update_MOVIE_TYPE_FOLLOW()
        {
            if (!mHitRim)
            {
                // LookAt runs before RotateAround. Because RotateAround turns orientation as well
                // as position, the camera keeps facing the helper while orbiting it about world up
                // at CameraRotSpd degrees per second.
                MainCamera.transform.LookAt(MCameraActualFollowObj.transform);
                MainCamera.transform.RotateAround(MCameraActualFollowObj.transform.position, Vector3.up, Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.CameraRotSpd);
                // Translate uses the helper's own axes. The normalized direction times speed times
                // deltaTime moves it CubeMoveSpd units per second.
                MCameraActualFollowObj.transform.Translate(MCameraActualFollowObjMoveDirection.normalized * Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.CubeMoveSpd);
            }
            else
            {
                MainCamera.transform.LookAt(MCameraActualFollowObj.transform);
                // After a rim hit, orbit and drift speeds come from the slow-move helper's
                // per-frame update calls instead of the fixed parameters.
                MainCamera.transform.RotateAround(MCameraActualFollowObj.transform.position, Vector3.up, Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.CameraRotUpdate());
                MCameraActualFollowObj.transform.Translate(MCameraActualFollowObjMoveDirection.normalized * Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.CubeMoveUpdate());
            }
            return true;
        }
        public bool Update_MOVIE_TYPE_REPEAT()
        {
            // The static flag asks for one pose change. It is cleared right after, so each request
            // advances exactly one pose before the normal follow runs.
            if (HaveForcedReplayPosAndRot)
            {
                ChangeCameraPosAndRotIn_MOVIE_TYPE_REPEAT();
                HaveForcedReplayPosAndRot = false;
                // Resets the slow-move helper's curve time so the new pose starts its motion curve
                // from zero.
                SingletonO<CameraSlowMoveController>.Instance.CurCurveTime = 0;//初始化摇变速度会为零 不然
            }
            return CamaraFollowCharWithSlowRotEnd();


        }
        public bool Update_MOVIE_TYPE_OVERLOOK()
        {
            // Leaves the camera where its setup placed it.
            return true;
        }
        /// <summary>
        /// 篮筐过程中触发
        /// </summary>
        public void HitRim()
        {
            // The two three-point types do not shake. Every other type gets a 0.1 unit shake for
            // 0.1 seconds, which Init stops on the next shot.
            if (MatchSys.CurMovieType != Cmd.MovieType.MOVIE_TYPE_THREEPT_ADVANCING && MatchSys.CurMovieType != Cmd.MovieType.MOVIE_TYPE_THREEPT_CLOSEUP)
            {
                iTween.ShakePosition(MainCamera.gameObject, new Vector3(0.1f, 0.1f, 0.1f), 0.1f);
            }
            mHitRim = true;
        }
        public void ChangeCameraPosAndRotIn_MOVIE_TYPE_REPEAT()
        {
            // HaveReplayedTime picks one of ten fixed poses, 0 to 9. The counter increases on
            // every call, so from the eleventh call on no case matches and the camera keeps its
            // current pose.
            switch (HaveReplayedTime)
            {
                case 0:
                    param.startPos = new Vector3(8.61f, 3.65f, 10.69f);//相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(40.120001f, -143.899994f, 0.360000014f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 60;
                    break;
                case 1:
                    param.startPos = new Vector3(8.26f, 1.98f, 6.79f);//相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(-5.0999999f, -3.48f, -0.360000014f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 60;
                    break;
                case 2:
                    param.startPos = new Vector3(11.24f, 1.6f, 8.73f);//相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(-4.93f, -81.7f, 0.360000014f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 60;
                    break;
                case 3:
                    param.startPos = new Vector3(8.11f, 5.76f, 10.22f);//相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(85.98f, 179.45f, 0);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 63;
                    break;
                case 4:
                    param.startPos = new Vector3(10.75f, 5.76f, 7.34f);  //相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(51.09f, -69.85f, -4.080000305f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 63;
                    break;
                case 5:
                    param.startPos = new Vector3(1.3f, 5.76f, 3.99f);//相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(37.16f, 57f, -8.57f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 63;
                    break;
                case 6:
                    param.startPos = new Vector3(12.4f, 5.76f, 4.21f);  //相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(38.54f, -52.84f, -1.089999914f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 63;
                    break;
                case 7:
                    param.startPos = new Vector3(10.88f, 0.29f, 6.48f);  //相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(-23.51f, -32.04f, -1.859999895f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 60;
                    break;
                case 8:
                    param.startPos = new Vector3(14.59f, 4.33f, 2.74f);  //相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(27.879999f, -42.18f, 0);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 48;
                    break;
                case 9:
                    param.startPos = new Vector3(3.81f, 2.52f, 2.45f); //相机初始化位置
                    MainCamera.transform.localPosition = param.startPos;
                    param.startEular = new Vector3(6.57f, 38.09f, 7.31f);
                    MainCamera.transform.localEulerAngles = param.startEular;
                    MainCamera.fieldOfView = 48;
                    break;
            }
            HaveReplayedTime++;
        }

        public bool Update_MOVIE_TYPE_LAYUP()
        {
            if (!mHitRim)
            {
                if (SingletonO<BasketBall>.Instance.isFree)
                {

                    // Ball free before a rim hit: aim at the ball, then keep only part of the
                    // turn. The helper is parked on the ball with a straight-down direction, ready
                    // for the drift branch.
                    LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
                    Quaternion preQ = MainCamera.transform.rotation;
                    if (LookTarget != null)
                    {
                        MainCamera.transform.LookAt(LookTarget);
                    }
                    else
                    {
                        LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
                    }
                    Quaternion curQ = MainCamera.transform.rotation;
                  
                    // Quaternion.Lerp clamps t to 0..1. For example, with deltaTime 0.02 and speed
                    // 5, the camera turns 10 percent of the way each frame; speeds above
                    // 1/deltaTime snap fully.
                    MainCamera.transform.rotation = Quaternion.Lerp(preQ, curQ, Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.NoHitRimBallFreeCameraSpd);
                    MCameraActualFollowObj.transform.position = LookTarget.transform.position;
                    MCameraActualFollowObjMoveDirection = -Vector3.up;
                }
                else
                {
                    // Ball held before a rim hit: track the holder's bone and point the helper's
                    // direction from that bone toward the basket.
                    Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);

                    LookTarget = ch.mSkeletonCtrl.m_Bip001;
                    MCameraActualFollowObj.transform.position = LookTarget.position;
                    MCameraActualFollowObjMoveDirection = SingletonO<Basketery>.Instance.GetPosition() - LookTarget.position;

                    Quaternion preQ = MainCamera.transform.rotation;
                    if (LookTarget != null)
                    {
                        MainCamera.transform.LookAt(LookTarget);
                    }
                    else
                    {
                        LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
                    }
                    Quaternion curQ = MainCamera.transform.rotation;

                    MainCamera.transform.rotation = Quaternion.Lerp(preQ, curQ, Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm.NoHitRimNoBallFreeCameraSpd);
                }
            }
            else
            {

                // After a rim hit, a held ball clears mHitRim and snaps the camera to the holder.
                // This frame still runs the drift below, and the tracking branch takes over on the
                // next frame.
                if (!SingletonO<BasketBall>.Instance.isFree)
                {
                    mHitRim = false;
                    Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);

                    LookTarget = ch.mSkeletonCtrl.m_Bip001;
                    if (LookTarget != null)
                    {
                        MainCamera.transform.LookAt(LookTarget);
                    }
                    Debug.Log("进了 球没离手");
                }

                Quaternion preQ = MainCamera.transform.rotation;
                // The camera eases toward the helper while the helper drifts along its stored
                // direction: straight down after a free ball, toward the basket after a held one.
                LookTarget = MCameraActualFollowObj.transform; ;
                MainCamera.transform.LookAt(LookTarget);
                Quaternion curQ = MainCamera.transform.rotation;

                MainCamera.transform.rotation = Quaternion.Lerp(preQ, curQ, Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.CameraRotUpdate());
                MCameraActualFollowObj.transform.Translate(MCameraActualFollowObjMoveDirection.normalized * Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.CubeMoveUpdate());
            }
            return true;
        }

        /// <summary>
        /// 该类型镜头权重不需要按时转换
        /// </summary>
        public bool CamaraFollowCharWithSlowRotEnd()
        {
            if (!mHitRim)
            {
                if (SingletonO<BasketBall>.Instance.isFree)
                {
                    LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
                }
                else
                {
                    Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);
                    LookTarget = ch.mSkeletonCtrl.m_Bip001;
                    MCameraActualFollowObj.transform.position = LookTarget.position;
                    MCameraActualFollowObjMoveDirection = SingletonO<Basketery>.Instance.GetPosition() - LookTarget.position;
                }
                Quaternion preQ = MainCamera.transform.rotation;
                if (LookTarget != null)
                {
                    MainCamera.transform.LookAt(LookTarget);
                }
                else
                {
                    LookTarget = SingletonO<BasketBall>.Instance.BasketBallTransform;
                }
                Quaternion curQ = MainCamera.transform.rotation;
                // A fixed smoothing factor: at 60 frames per second, 10 × 1/60 turns the camera
                // about a sixth of the remaining angle each frame.
                MainCamera.transform.rotation = Quaternion.Lerp(preQ, curQ, Time.deltaTime * 10);
            }
            else
            {
                if (!SingletonO<BasketBall>.Instance.isFree)
                {
                    mHitRim = false;
                    Character ch = SingletonO<CharManager>.Instance.getCharacter(SingletonO<BasketBall>.Instance.mBelongID);
                    LookTarget = ch.mSkeletonCtrl.m_Bip001;
                    if (LookTarget != null)
                    {
                        MainCamera.transform.LookAt(LookTarget);
                    }
                }
                Quaternion preQ = MainCamera.transform.rotation;
                LookTarget = MCameraActualFollowObj.transform; ;
                MainCamera.transform.LookAt(LookTarget);
                Quaternion curQ = MainCamera.transform.rotation;
                // After a rim hit, turn speed comes from GetCameraMoveSpd and drift speed from
                // CubeMoveUpdate on the slow-move helper.
                MainCamera.transform.rotation = Quaternion.Lerp(preQ, curQ, Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.GetCameraMoveSpd());
                MCameraActualFollowObj.transform.Translate(MCameraActualFollowObjMoveDirection.normalized * Time.deltaTime * SingletonO<CameraSlowMoveController>.Instance.CubeMoveUpdate());
            }
            if (CloseUpCameraDataSys.Instance.DebugMode)
            {
                // Debug rays 1000 units long: cyan along the camera's forward, red along the
                // helper's move direction.
                Debug.DrawRay(MainCamera.transform.position, MainCamera.transform.forward * 1000, Color.cyan);
                Debug.DrawRay(MCameraActualFollowObj.transform.position, MCameraActualFollowObjMoveDirection.normalized * 1000, Color.red);
            }
            return true;
        }
    }
}
