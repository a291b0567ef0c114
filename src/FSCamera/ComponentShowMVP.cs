/*
 * Plays a scripted MVP presentation from keyframe data. Init picks one ShowMVPParm, either by the
 * static MVPChar's profession or, in debug mode, by the type being edited, and splits it into
 * character, ball and camera step arrays. Each frame, Update drives three independent step tracks;
 * each one cycles PrepareData → Update → PrepareData until its array runs out, then rests in
 * Finish. The character track can bind a ball to the MVP and store it in CurBasketBall, which the
 * ball track then tweens and rotates. The camera track tweens the main camera, aims it at the MVP,
 * and after per-step delays fires a score tip and the Lua ShowMVP function.
 */
using UnityEngine;
using System.Collections;
using Cmd;

namespace FSCamera
{
    public class ComponentShowMVP : FSComponent
    {
        public ShowMVPParm CurShowMvpParm;
        /// <summary>
        /// Step arrays copied from CurShowMvpParm in Init; each track walks one of them in order.
        /// </summary>
        public MVPCharacterParm[] curMVPCharacterParms;
        public MVPBallParm[] curMVPBallParms;
        public MVPCameraParm[] curMVPCameraParms;

        //Chars摄像机轨道在执行当前进度标志位；
        public EntranceCameraState CameraState;
        //篮球摄像机轨道在执行当前进度标志位；
        public EntranceCameraState BallState;
        //球员在执行当前动作进度位
        public EntranceCameraState CharState;

        //当前摄像机位置索引；
        public int curCameraIndex;
        /// <summary>
        /// Next step to prepare on each track; PrepareData reads it and then increments it, so
        /// while a step runs its data sits at index − 1, which is how UpdateCamera reads it.
        /// </summary>
        public int curBallIndex;
        public int curCharIndex;

        /// <summary>
        /// Static, so every instance shares it. It must be set before Init, which reads its
        /// profession unless debug mode is on and always resets its skin.
        /// </summary>
        public static Character MVPChar;
        SLua.LuaFunction _ShowMVP;
        /// <summary>
        /// Fetched from the Lua service on first use and cached in _ShowMVP for later calls.
        /// </summary>
        SLua.LuaFunction ShowMVP
        {
            get
            {
                if (_ShowMVP == null)
                {
                    _ShowMVP = MyLuaSrv.Instance.GetFunction("BridgingClass.ShowMVP");
                }
                return _ShowMVP;
            }
        }

        /// <summary>
        /// Remaining seconds of the current character and ball steps, counted down with
        /// Time.deltaTime.
        /// </summary>
        float charAnimLastingTime;
        float ballLastingTime;

        /// <summary>
        /// Set only when a character step binds a ball; while it is null, ball steps skip their
        /// tween and rotation.
        /// </summary>
        public GameObject CurBasketBall;

        /// <summary>
        /// Per-step camera timers: how long the step lasts, and how long before its tip and its Lua
        /// call fire; the last two are set to 9999 after firing so they do not fire twice in one
        /// step.
        /// </summary>
        float cameraLastingTime;
        float showUIDelayTime;
        float showMVPDelayTime;

        public override void Init()
        {
            base.Init();

            //相机远裁剪面处理
            float farClipplane = CameraSys.Instance.GetCameraFarClipPlane(FSCameraType.CAMERASHOWMVP);
            CameraSys.Instance.SetCameraFarClipPlane(farClipplane);

            param = new FSParam();

            // Debug mode indexes the data by the type being edited; otherwise each profession maps
            // to a fixed slot (SG 1, C 2, PF 3, SF 4, PG 5), and any other profession falls back
            // to slot 1 with a log line.
            if(MVPCameraDataSys.Instance.DebugMode)
            {
                CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[(int)MVPCameraDataSys.Instance.currentEditMVPCameraType];
            }else
            {
                switch (MVPChar.mProfession)
                {
                    case UserProfession.PRO_C:
                        CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[2];
                        break;
                    case UserProfession.PRO_PF:
                        CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[3];
                        break;
                    case UserProfession.PRO_PG:
                        CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[5];
                        break;
                    case UserProfession.PRO_SF:
                        CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[4];
                        break;
                    case UserProfession.PRO_SG:
                        CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[1];
                        break;
                    default:
                        Debug.Log("mvp CurShowMvpParm穿了！");
                        CurShowMvpParm = MVPCameraDataSys.Instance.CurMVPCameraData[1];
                        break;

                }
            }

            curMVPCharacterParms = CurShowMvpParm.ShowMVPCharacterParms;
            curMVPBallParms = CurShowMvpParm.ShowMAPBallParms;
            curMVPCameraParms = CurShowMvpParm.ShowMVPCameraParms;

            // All three tracks start by preparing step 0 on the first Update.
            CharState = EntranceCameraState.PrepareData;
            CameraState = EntranceCameraState.PrepareData;
            BallState = EntranceCameraState.PrepareData;

            curCharIndex = 0;
            curBallIndex = 0;
            curCameraIndex = 0;

            CameraSys.Instance.cameraMgr.CurFSCamera.cameraType = FSCameraType.CAMERASHOWMVP;

            // Restores normal speed, since character steps can change Time.timeScale, and stops
            // any camera tween so new tweens start from a still camera.
            Time.timeScale = 1.0f;
            iTween.Stop(MainCamera.gameObject);
            MVPChar.ForceSetSkinNormal();
            SingletonO<BasketBall>.Instance.ShowMVPStopAnimation();

        }

        public override bool Update()
        {
            // The character track runs first, so a ball bound in a character step is already in
            // CurBasketBall when the ball track prepares in the same frame.
            UpdateChar();
            UpdateBall();
            UpdateCamera();

            return true;
        }

        //控制球员
        public void UpdateChar()
        {
            switch (CharState)
            {

                case EntranceCameraState.PrepareData:
                    {
                        // Past the last step the track moves to Finish and stays there; an empty
                        // array finishes on the first frame.
                        if (curCharIndex >= curMVPCharacterParms.Length)
                        {
                            CharState = EntranceCameraState.Finish;
                            return;
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedChangeCharSkillType)
                        {
                            if(curMVPCharacterParms[curCharIndex].NeedChangeAniSpeed)
                            {
                                // Without NeedChangeAniSpeed the animation plays at speed 1.
                                MVPChar.revMVPAnimation(curMVPCharacterParms[curCharIndex].MVPCharSkillTypeEnum, curMVPCharacterParms[curCharIndex].AniSpeed);
                            }else
                            {
                                MVPChar.revMVPAnimation(curMVPCharacterParms[curCharIndex].MVPCharSkillTypeEnum, 1.0f);
                            }
                            
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedChangeCharInitPosAndRot)
                        {
                            MVPChar.SetMotionPos(curMVPCharacterParms[curCharIndex].CharInitPos, true);
                            MVPChar.SetMotionRotate(curMVPCharacterParms[curCharIndex].CharInitRot, true);
                        }


                        if (curMVPCharacterParms[curCharIndex].NeedChangePos)
                        {
                            MVPChar.SetMotionPos(curMVPCharacterParms[curCharIndex].TagetPos, false);
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedChangeRot)
                        {
                            MVPChar.SetMotionRotate(curMVPCharacterParms[curCharIndex].TargetRot, false);
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedBindBallOnMVP)
                        {
                            CurBasketBall = MVPChar.MVPCameraBindBall();
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedDestroyBallOnMVP)
                        {
                            MVPChar.DestroyEnterGameBasketBall();
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedSeperaBallOnMVP)
                        {
                            MVPChar.SeperateBasketBall();
                        }

                        // When both time flags are set, MTimeScale overrides the freeze.
                        // Time.deltaTime is scaled by Time.timeScale, so at scale 0 every
                        // countdown in this class stops advancing.
                        if(curMVPCharacterParms[curCharIndex].NeedFreezeTime)
                        {
                            Time.timeScale = 0;
                        }

                        if (curMVPCharacterParms[curCharIndex].NeedChangeTimeScale)
                        {
                            Time.timeScale = curMVPCharacterParms[curCharIndex].MTimeScale;
                        }

                        // A step ends on the frame after its time reaches zero or below, and the
                        // next step is prepared on the frame after that; a step with
                        // AnimLastingTime 0 still spans two frames.
                        charAnimLastingTime = curMVPCharacterParms[curCharIndex].AnimLastingTime;
                        CharState = EntranceCameraState.Update;
                        curCharIndex++;
                    }
                    break;
                case EntranceCameraState.Update:
                    {
                        if (charAnimLastingTime > 0)
                        {
                            charAnimLastingTime -= Time.deltaTime;
                        }
                        else
                        {
                            CharState = EntranceCameraState.PrepareData;
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        // Only the index is reset; the state stays Finish, so the steps do not
                        // replay unless Init runs again.
                        curCharIndex = 0;
                    }
                    break;
            }
        }

        //控制篮球、篮球架子
        public void UpdateBall()
        {
            switch (BallState)
            {

                case EntranceCameraState.PrepareData:
                    {
                        if (curBallIndex >= curMVPBallParms.Length)
                        {
                            BallState = EntranceCameraState.Finish;
                            return;
                        }

                        // Linear tween to the step's destination over its time; it keeps running
                        // on its own while the track counts down.
                        if (curMVPBallParms[curBallIndex].NeedItweenTranslate && CurBasketBall != null)
                        {
                            Hashtable hash = new Hashtable();
                            hash.Add("easetype", iTween.EaseType.linear);
                            hash.Add("position", curMVPBallParms[curBallIndex].ItweenTranslatezDesPos);
                            hash.Add("time", curMVPBallParms[curBallIndex].ItweenTranslateTime);
                            iTween.MoveTo(CurBasketBall.gameObject, hash);
                        }

                        if (curMVPBallParms[curBallIndex].NeedRotate && CurBasketBall != null)
                        {
                            // Applied once, when the step is prepared, and scaled by that frame's
                            // delta: RotateVec (0, 90, 0), RotateSpd 2 and a 0.02 s frame turn the
                            // ball 3.6° about y.
                            CurBasketBall.transform.Rotate(curMVPBallParms[curBallIndex].RotateVec * Time.deltaTime * curMVPBallParms[curBallIndex].RotateSpd);
                        }

                        ballLastingTime = curMVPBallParms[curBallIndex].BallLastingTime;
                        BallState = EntranceCameraState.Update;
                        curBallIndex++;
                    }
                    break;
                case EntranceCameraState.Update:
                    {
                        if (ballLastingTime > 0)
                        {
                            ballLastingTime -= Time.deltaTime;
                        }
                        else
                        {
                            BallState = EntranceCameraState.PrepareData;
                        }
                    }
                    break;
                case EntranceCameraState.Finish:
                    {
                        curBallIndex = 0;
                    }
                    break;
            }
        }

        //控制摄像机
        public void UpdateCamera()
        {
            switch (CameraState)
            {
                case EntranceCameraState.PrepareData:
                    {
                        if (curCameraIndex >= curMVPCameraParms.Length)
                        {
                            CameraState = EntranceCameraState.Finish;
                            return;
                        }

                        // Snaps the camera to the step's start pose before any tween is started,
                        // so the tweens begin from that pose.
                        if(curMVPCameraParms[curCameraIndex].NeedChangeCameraInitPosAndRot)
                        {
                            MainCamera.transform.position = curMVPCameraParms[curCameraIndex].CameraInitPos;
                            MainCamera.transform.rotation = Quaternion.Euler(curMVPCameraParms[curCameraIndex].CameraInitRot);
                        }

                        if (curMVPCameraParms[curCameraIndex].NeedItweenTranslate)
                        {
                            Hashtable hash = new Hashtable();
                            hash.Add("easetype", iTween.EaseType.linear);
                            hash.Add("position", curMVPCameraParms[curCameraIndex].ItweenTranslatezDesPos);
                            hash.Add("time", curMVPCameraParms[curCameraIndex].ItweenTranslateTime);
                            iTween.MoveTo(MainCamera.gameObject, hash);
                        }

                        if (curMVPCameraParms[curCameraIndex].NeedItweenRotate)
                        {
                            Hashtable hash = new Hashtable();
                            hash.Add("easetype", iTween.EaseType.linear);
                            hash.Add("rotation", curMVPCameraParms[curCameraIndex].ItweenRotateDesVec);
                            hash.Add("time", curMVPCameraParms[curCameraIndex].ItweenRotateTime);
                            iTween.RotateTo(MainCamera.gameObject, hash);
                        }

                        showUIDelayTime = curMVPCameraParms[curCameraIndex].ShowUIDelayTime;
                        cameraLastingTime = curMVPCameraParms[curCameraIndex].CameraLastingTime;
                        showMVPDelayTime = curMVPCameraParms[curCameraIndex].ShowMVPDelayTime;
                     

                        CameraState = EntranceCameraState.Update;
                        curCameraIndex++;
                    }
                    break;
                case EntranceCameraState.Update:
                    {
                        if (cameraLastingTime > 0)
                        {
                            cameraLastingTime -= Time.deltaTime;
                        }
                        else
                        {
                            CameraState = EntranceCameraState.PrepareData;
                        }

                        // Index − 1 is the step prepared last, because PrepareData already
                        // advanced curCameraIndex; these checks still run on the frame the
                        // countdown ends.
                        if (curMVPCameraParms[curCameraIndex - 1].NeedCameraFocusOnMVP)
                        {
                            MainCamera.transform.LookAt(MVPChar.Bip001);
                        }


                        // Finds the look-at rotation, then eases from the old rotation toward it
                        // by deltaTime × SlowFocusSpd each frame; at 0.02 s and speed 5, that
                        // covers 10% of the remaining turn per frame.
                        if (curMVPCameraParms[curCameraIndex - 1].NeedCameraSlowFocusOnMVP)
                        {
                            Quaternion fromRotation = MainCamera.transform.rotation;
                            MainCamera.transform.LookAt(MVPChar.Bip001);
                            Quaternion toRotation = MainCamera.transform.rotation;
                            MainCamera.transform.rotation = Quaternion.Lerp(fromRotation, toRotation, Time.deltaTime * curMVPCameraParms[curCameraIndex - 1].SlowFocusSpd);
                        }

                        if (showUIDelayTime > 0)
                        {
                            showUIDelayTime -= Time.deltaTime;
                        }
                        else
                        {
                            //仅需要展示一次的UI效果放在这儿。
                            if (curMVPCameraParms[curCameraIndex - 1].NeedShowUI)
                            {
                                SingletonO<MatchTips>.Instance.ShowScoreTips(MVPChar.mName, "全场最佳");
                            }
                            // 9999 keeps this step from showing the tip again; the next
                            // PrepareData reloads the delay.
                            showUIDelayTime = 9999;

                        }

                        if (showMVPDelayTime > 0)
                        {
                            showMVPDelayTime -= Time.deltaTime;
                        }
                        else
                        {
                            if (curMVPCameraParms[curCameraIndex - 1].NeedShowMVP)
                            {
                                // In debug mode this returns before the 9999 reset, so the Lua
                                // call is skipped and the check repeats every frame of the step.
                                if (MVPCameraDataSys.Instance.DebugMode)
                                {
                                    return;
                                }
                                ShowMVP.call();
                            }
                            showMVPDelayTime = 9999;
                        }
          
                    }
                    break;
                case EntranceCameraState.Finish:
                    
                        curCameraIndex = 0;
                   
                    break;
            }
        }
    }
}
