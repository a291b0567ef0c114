/*
 * Keeps one instance of each camera mode in AllCamera, filled by MgrInit, and tracks the active
 * one. ResetCurCamera clears the outgoing mode, aims the incoming one at a target and resets it.
 * MgrUpdate ticks the active mode, and when the begin show reports it has finished, it switches to
 * the follow camera and puts every character back into play. Separately, a fade timeline started
 * by ResetFadeCamera raises MatchSys alpha, holds it, and lowers it again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FSCamera
{
    public class CameraMgr
    {
        public delegate void onCameraPostChange();
        public static event onCameraPostChange OnCameraPostChange;

        public Transform MainCharacter;
        private FSCamera CurCamera;
      
        /// <summary>
        /// Fade lengths and elapsed time in seconds. mBeginFade stays true while MgrUpdate runs the
        /// timeline.
        /// </summary>
        private float mFadeInTime = 0f;
        private float mFadeStateTime = 0f;
        private float mFadeOutTime = 0f;
        private float mFadeCurTime = 0f;
        private bool mBeginFade = false;

        public FSCamera CurFSCamera
        {
            get
            {
                return CurCamera;
            }
        }

        public Dictionary<FSCameraType, FSCamera> AllCamera = new Dictionary<FSCameraType, FSCamera>();
        public bool BeginFade
        {
            get
            {
                return mBeginFade;
            }
        }

        public void ResetFadeCamera(float fadein = 0.5f, float fadestate = 0f, float fadeout = 0.5f)
        {
            // Restarts the timeline from zero, so a fade already running starts over with the new
            // lengths.
            mBeginFade = true;
            mFadeCurTime = 0;
            mFadeInTime = fadein;
            mFadeStateTime = fadestate;
            mFadeOutTime = fadeout;
        }
        public void HitRim()
        {
            if (CurCamera != null)
            {
                CurCamera.HitRim();
            }
        }

        public void SetMainCharacter(Transform obj)
        {
            MainCharacter = obj;

            // The current camera is retargeted only when both it and the new character exist. A
            // null character leaves the old target in place.
            if (null != MainCharacter && null != CurCamera)
            {
                CurCamera.SetLookTarget(MainCharacter);
            }
        }
        public bool ResetCurCamera(FSCameraType cameratype, Transform target = null)
        {
            // Character LOD changes only when the mode type changes: level 1 for the follow
            // camera, level 0 for any other mode. Skin gray and outline width below are applied on
            // every call.
            if (CurCamera == null || CurCamera.cameraType != cameratype)
            {
                if (cameratype == FSCameraType.CAMERAFOLLOW)
                {
                    SingletonO<CharManager>.Instance.AllCharsSetLodLevel(1, false);
                }
                else
                {
                    SingletonO<CharManager>.Instance.AllCharsSetLodLevel(0, true);
                }
            }

            ProfilerSample.BeginSample("AllCharsSetSkinGray");
            SingletonO<CharManager>.Instance.AllCharsSetSkinGray();
            ProfilerSample.EndSample();

            ProfilerSample.BeginSample("setCharsOutLineWidth");
            SingletonO<CharManager>.Instance.setCharsOutLineWidth(0.006f);
            ProfilerSample.EndSample();

            if (CurCamera != null)
            {
                CurCamera.Clear();
            }

            // Throws KeyNotFoundException when the type is not in AllCamera, as before MgrInit or
            // after MgrLeave.
            CurCamera = AllCamera[cameratype];

            ProfilerSample.BeginSample("SetLookTarget");
            // The target is set before Reset because most modes pass LookTarget to their component
            // during Reset.
            CurCamera.SetLookTarget(target);
            ProfilerSample.EndSample();

            ProfilerSample.BeginSample("CurCamera.Reset" + CurCamera.cameraType);
            CurCamera.Reset();
            ProfilerSample.EndSample();

            return true;

        }

        public void MgrUpdate()
        {
            if (CurCamera != null)
            {
                // Only a false result from the begin-show camera is acted on. ResetFollowCamera
                // replaces it as CurCamera, so it is not ticked again, and each character returns
                // to a stand-defence state with its UI and bottom circle refreshed.
                if (CurCamera.Update() == false)
                {
                    if (((int)CurCamera.cameraType) == ((int)FSCameraType.CAMERABEGINSHOW))
                    {
                        CameraSys.Instance.ResetFollowCamera();
                        MatchSys.Instance.MatchUseUIVisible(true);
                        for (int j = 0; j < SingletonO<CharManager>.Instance.getListCharacters().Count; j++)
                        {
                            Character npc = SingletonO<CharManager>.Instance.getListCharacters()[j];
                            npc.revToStandState(Cmd.CharSkillTypeEnum.StandDefence);
                            npc.showBottomEffect();
                            npc.updateBottomCircle();
                            npc.OverTimeGameMoving = false;
                            npc.mCharUI.UpdateCharUI();
                            npc.DestroyEnterGameBasketBall();
                        }

                        SingletonO<BasketBall>.Instance.separateBall();
                    }
                    else if (CurCamera.cameraType == FSCameraType.CAMERACELEBRATE)
                    {
                    }
                }
            }

            // Example with the defaults 0.5, 0, 0.5: at 0.25 s alpha is 0.5; between 0.5 s and 1.0
            // s it falls (0.75 s gives 1 - 0.25/0.5 = 0.5); the first update after 1.0 s sets 0
            // and stops the fade.
            if (mBeginFade)
            {
                if (mFadeCurTime <= mFadeInTime)
                {
                    // A zero fade-in skips the division, and alpha is not written in this phase.
                    if (mFadeInTime != 0)
                    {
                        float c1 = mFadeCurTime / mFadeInTime;
                        MatchSys.Instance.ChangeAlpha(c1);
                    }
                }
                else if (mFadeCurTime <= mFadeInTime + mFadeStateTime)
                {
                    float c2 = 1f;
                    MatchSys.Instance.ChangeAlpha(c2);
                }
                else if (mFadeCurTime <= mFadeInTime + mFadeStateTime + mFadeOutTime)
                {
                    float passTime = mFadeCurTime - (mFadeInTime + mFadeStateTime);
                    float c3 = 1 - passTime / mFadeOutTime;
                    MatchSys.Instance.ChangeAlpha(c3);
                }
                else
                {
                    MatchSys.Instance.ChangeAlpha(0);
                    mBeginFade = false;
                }
                // Time.deltaTime is scaled, so a lowered Time.timeScale makes the fade take longer
                // in real time.
                mFadeCurTime += Time.deltaTime;
            }
        }
        public void MgrInit()
        {
            // Assigning by key replaces earlier instances. The cameras' Init is not called here;
            // each mode sets itself up in its Reset.
            AllCamera[FSCameraType.CAMERAFOLLOW] = new CameraFollow();
            AllCamera[FSCameraType.CAMERACELEBRATE] = new CameraCelebrate();
            AllCamera[FSCameraType.CAMERABEGINSHOW] = new CameraBeginShow();
            AllCamera[FSCameraType.CAMERAPLAYBACK] = new CameraPlayBack();
            AllCamera[FSCameraType.CAMERASHOWMVP] = new CameraShowMVP();
            AllCamera[FSCameraType.CAMERAGAMEOVER] = new CameraGameOver();
            AllCamera[FSCameraType.CAMERADUNK] = new CameraDunk();
        }

        public void MgrLeave()
        {
            if (null != AllCamera)
            {
                AllCamera.Clear();
            }
            if (CurCamera != null)
            {
                CurCamera.Clear();
            }
        }

        public void SysFinalize()
        {
            // Only the playback camera is finalized here.
            if (AllCamera.ContainsKey(FSCameraType.CAMERAPLAYBACK))
            {
                AllCamera[FSCameraType.CAMERAPLAYBACK].SysFinalize();
            }
        }
    }
}
