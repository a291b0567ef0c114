/*
 * Game system that owns the match camera. It builds a CameraMgr on entry and ticks it each frame,
 * and its Reset methods switch the manager to a camera mode aimed at a chosen character. Game
 * events take the same path: scene load end starts the begin show, the reset-follow event restores
 * the follow view and match UI, and rim hits are forwarded. Every Reset method returns at once
 * when SysEnter found no main camera, and most of them rebuild the manager after SysLeave has
 * dropped it.
 */
using UnityEngine;
using System;
using FSCamera;

public class CameraSys : CGameSystem
{
    #region 定义变量

    private static CameraSys _Instance;
    /// <summary>
    /// Resolved from CGameRoot on first access and then cached. It is looked up again only while
    /// the cached value is null.
    /// </summary>
    public static CameraSys Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<CameraSys>();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Created with the system. SysLeave sets it to null, and most Reset methods below rebuild it.
    /// </summary>
    public FSCamera.CameraMgr cameraMgr = new FSCamera.CameraMgr();

    public Camera mMainCamera;
    public Camera mAvatarCamera;

    /// <summary>
    /// Cached character for the follow camera. SysUpdate and ResetFollowCamera fill it when it is
    /// null, and SysFinalize drops it.
    /// </summary>
    public GameObject mMainCharacter;

    /// <summary>
    /// Mouse sensitivity, pitch limits in degrees and movement speed in units per second used by
    /// FreeCameraUpdate. rotationY holds the accumulated pitch.
    /// </summary>
    public float sensitivityX = 10F;
    public float sensitivityY = 10F;
    public float minimumY = -60F;
    public float maximumY = 60F;
    public float rotationY = 0F;
    public float cameraMoveSpd = 20;

    /// <summary>
    /// Last far clip distance written to the main camera. Because it starts at 0, the first nonzero
    /// value is always applied.
    /// </summary>
    float mCurFarClipDis = 0;
    #endregion

    #region 重载函数

    /// <summary>
    /// A scene load end, or the start movie that ends the match's loading, starts the begin show in
    /// a match. The reset-follow event returns to the follow camera. Rim hits go to the active camera.
    /// </summary>
    public override SEventData[] GetEventMap ()
    {
        return new SEventData[]
            {
                new SEventData(EGameEvent.eGameEvent_Scene_LoadEnd,new DGameEventHandle(this.evtLoadingEnd)),
                new SEventData(EGameEvent.EVT_PRESUM_MATCH,new DGameEventHandle(this.evtLoadingEnd)),
                new SEventData(EGameEvent.eGameEvent_ReseFollowCamera,new DGameEventHandle(this.evtResetFollowCamera)),
                new SEventData(EGameEvent.eGameEvent_Character_HitRim,new DGameEventHandle(this.EvtHitRim)),
            };
    }

    public override bool SysEnter()
    {
         // The avatar camera is optional and stays null when no object of that name exists.
         // Camera.main is null when no enabled camera is tagged MainCamera, and then every Reset
         // method returns early.
         if (GameObject.Find("AvatarCamera") != null)
        {
            mAvatarCamera = GameObject.Find("AvatarCamera").GetComponent<Camera>();
        }
        mMainCamera = Camera.main;
        if (cameraMgr == null)
            cameraMgr = new CameraMgr();
        // MgrInit fills the mode table that ResetCurCamera looks up.
        cameraMgr.MgrInit();

        return base.SysEnter();
    }

    /// <summary>
    /// cameraMgr is set to null here. Several Reset methods below create a new CameraMgr, and run its
    /// MgrInit, when it is null.
    /// </summary>
    public override void SysLeave()
    {
        base.SysLeave();

        if (cameraMgr != null)
        {
            cameraMgr.MgrLeave();
            cameraMgr = null;
        }
    }

    private void FreeCameraUpdate()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            // Yaw is added to the current angle, while pitch is accumulated in rotationY and
            // clamped. Example: rotationY 55 plus a Mouse Y of 1 times 10 gives 65, which clamps
            // to 60, and the camera gets pitch -60 because the sign is flipped.
            float rotationX = mMainCamera.transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;

            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            mMainCamera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }

        if (Input.GetKey(KeyCode.G))
        {
            // Translate moves in the camera's local space, scaled by frame time, so G, J, Y and H
            // move left, right, forward and back at cameraMoveSpd units per second.
            mMainCamera.transform.Translate(Vector3.left * Time.deltaTime * cameraMoveSpd);
        }
        if (Input.GetKey(KeyCode.J))
        {
            mMainCamera.transform.Translate(Vector3.right * Time.deltaTime * cameraMoveSpd);
        }
        if (Input.GetKey(KeyCode.Y))
        {
            mMainCamera.transform.Translate(Vector3.forward * Time.deltaTime * cameraMoveSpd);
        }
        if (Input.GetKey(KeyCode.H))
        {
            mMainCamera.transform.Translate(Vector3.back * Time.deltaTime * cameraMoveSpd);
        }
    }

    public override void SysUpdate()
    {
        base.SysUpdate();

        if (mMainCharacter == null)
        {
            // The own character is tried first, and the observed one only in observer mode. Once a
            // character is found, the follow camera is reset only in the pre-match state or when
            // observing.
            mMainCharacter = SingletonO<CharManager>.Instance.GetMyCharacterObj();

            if (mMainCharacter == null && SingletonO<CharManager>.Instance.isInOB)
            {
                mMainCharacter = SingletonO<CharManager>.Instance.GetOBCharacterobj();
            }

            if (mMainCharacter != null)
            {
                if (CGameRoot.CurState == EStateType.PreMatch || SingletonO<CharManager>.Instance.isInOB)
                {
                    ResetFollowCamera();
                }
            }
        }

        // The character lookup above still runs in the initial state, but the manager is not
        // ticked.
        if (CGameRoot.CurState == EStateType.Initial)
            return;

        if (null != cameraMgr)
        {
            cameraMgr.MgrUpdate();
        }

        
    }

    public override void SysLateUpdate()
    {
        base.SysLateUpdate();

        if (null != cameraMgr)
        {

        }
    }

    public override void SysFinalize()
    {
        // The manager finalizes only its playback camera. Clearing the cached character makes
        // SysUpdate look it up again.
        if (null != cameraMgr)
            cameraMgr.SysFinalize();
        mMainCharacter = null;
    }

    #endregion

    public void ResetFollowCamera()
    {
        if (mMainCamera == null)
        {
            return;
        }

        if (mMainCharacter == null)
        {
            // Unlike SysUpdate, observer mode uses only the observed character here.
            if (SingletonO<CharManager>.Instance.isInOB)
            {
                mMainCharacter = SingletonO<CharManager>.Instance.GetOBCharacterobj();
            }
            else
            {
                mMainCharacter = SingletonO<CharManager>.Instance.GetMyCharacterObj();
            }

        }

        if (mMainCharacter != null)
        {
            // SetMainCharacter first retargets the outgoing camera, then ResetCurCamera switches
            // to follow mode aimed at the character. With no character, the follow camera is reset
            // with a null target.
            cameraMgr.SetMainCharacter(mMainCharacter.transform);
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERAFOLLOW, mMainCharacter.transform);
        }
        else
        {
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERAFOLLOW, null);
        }
    }

    /// <summary>
    /// Speed of the observed or own character, chosen the same way as the follow target. Returns 3
    /// when that character is missing.
    /// </summary>
    public float followCameraSpeed
    {
        get
        {
            if (SingletonO<CharManager>.Instance.isInOB)
            {
                Character npc = SingletonO<CharManager>.Instance.GetOBCharacter();
                if (npc != null)
                {
                    return npc.mSpeed;
                }
            }
            else
            {
                Character npc = SingletonO<CharManager>.Instance.GetMyCharacter();
                if (npc != null)
                {
                    return npc.mSpeed;
                }
            }

            return 3;
        }
    }

    public void ResetCelebrateCamera()
    {
        if (mMainCamera == null)
            return;


        // Nothing happens when getGoalInCharacter returns null.
        Character curGoalInCharacter = SingletonO<CharManager>.Instance.getGoalInCharacter();
        if (curGoalInCharacter != null)
        {
            Transform LookAtT = curGoalInCharacter.mAvatarObj.transform;
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERACELEBRATE, LookAtT);
        }
    }

    public void ResetMVPCamera()
    {
        // The id is read and converted before the main camera check.
        UInt64 MvpCharId = Convert.ToUInt64(ReplaySys.Instance.GetMvpCharId.call());

        if (mMainCamera == null)
            return;

        if (cameraMgr == null)
        {
            cameraMgr = new CameraMgr();
            cameraMgr.MgrInit();
        }

        Character mCharacter = SingletonO<CharManager>.Instance.getCharacter(MvpCharId);

        // Debug mode replaces the MVP with the player's own character.
        if (MVPCameraDataSys.Instance.DebugMode)
        {
            mCharacter = SingletonO<CharManager>.Instance.GetMyCharacter();
        }

        if (mCharacter != null)
        {
            Transform LookAtT = mCharacter.mAvatarObj.transform;
            // The static MVPChar is set before ResetCurCamera, whose Reset runs the component's
            // Init.
            FSCamera.ComponentShowMVP.MVPChar = mCharacter;
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERASHOWMVP, LookAtT);
        }
    }

    public void ResetPlayBackCamera()
    {
        if (mMainCamera == null)
        {
            return;
        }

        if (cameraMgr == null)
        {
            cameraMgr = new CameraMgr();
            cameraMgr.MgrInit();
        }

        // Playback is aimed at the getGoalInCharacter result and is skipped when that is null.
        Character mCharacter = SingletonO<CharManager>.Instance.getGoalInCharacter();

        if (mCharacter != null)
        {
            Transform LookAtT = mCharacter.mAvatarObj.transform;
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERAPLAYBACK, LookAtT);
        }
    }

    public void ResetDunkCamera(Character mCharacter)
    {
        if (mMainCamera == null)
            return;

        if (cameraMgr == null)
        {
            cameraMgr = new CameraMgr();
            cameraMgr.MgrInit();
        }

        if (mCharacter != null)
        {
            // The dunk camera tracks the Bip001 transform rather than the avatar object used by
            // the other modes.
            Transform LookAtT = mCharacter.Bip001;
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERADUNK, LookAtT);
        }
    }

    public void ResetBeginShowCamera()
    {
        if (mMainCamera == null)
            return;
        if (cameraMgr == null)
        {
            cameraMgr = new CameraMgr();
            cameraMgr.MgrInit();
        }
        cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERABEGINSHOW);
    }

    public void ResetGameOverCamera(UInt64 charid)
    {
        if (mMainCamera == null)
            return;

        if (cameraMgr == null)
        {
            cameraMgr = new CameraMgr();
            cameraMgr.MgrInit();
        }

        Character mCharacter = SingletonO<CharManager>.Instance.getCharacter(charid);
        if (mCharacter != null)
        {
            Transform LookAtT = mCharacter.mAvatarObj.transform;
            cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERAGAMEOVER, LookAtT);
        }
    }

    public void ResetFadeCamera(float fadein = 0.5f, float fadestate = 0f, float fadeout = 0.5f)
    {
        if (mMainCamera == null)
            return;

        if (cameraMgr == null)
        {
            cameraMgr = new CameraMgr();
            cameraMgr.MgrInit();
        }

        // The defaults give 0.5 s in, no hold and 0.5 s out. The manager's MgrUpdate then drives
        // MatchSys alpha.
        cameraMgr.ResetFadeCamera(fadein, fadestate, fadeout);
    }

    public bool GetFadIng()
    {
        // False when there is no manager, as after SysLeave.
        if (cameraMgr == null)
            return false;

        return cameraMgr.BeginFade;
    }


    public bool evtLoadingEnd(IEvent evt)
    {
        if (mMainCamera == null)
            return false;


        EStateType enableState = CGameRoot.GetGameSystem<CSceneLoadSys>().EnableInState;

        // Only a scene whose load system is enabled in the match state starts the begin show.
        // Other states leave the camera as it is but still return true.
        switch (enableState)
        {
            case EStateType.Match:
                ResetBeginShowCamera();
                break;
            default:
                break;
        }

        return true;
    }

    public bool evtResetFollowCamera(IEvent evt)
    {
        // Outside the match state the event does nothing. In a match it shows every avatar model
        // again, restores the follow camera, match UI, basket frame and outline width, and hides
        // the anchor joystick while an MVP replay runs.
        if (CGameRoot.CurState == EStateType.Match)
        {

            foreach (Character npc in SingletonO<CharManager>.Instance.getListCharacters())
            {
                npc.mAvatar.mAvatarModel.SetActive(true);
            }

            ResetFollowCamera();

            MatchSys sys = CGameRoot.GetGameSystem<MatchSys>();

            sys.MatchUseUIVisible(true);

            SingletonO<Basketery>.Instance.BasketryFrameVisible(true);
            SingletonO<CharManager>.Instance.setCharsOutLineWidth(0.006f);

            if (ReplaySys.Instance.isMVPReplaying)
            {
                GameSysManager.showAnchorJoystick(false);
            }
        }

        return true;
    }

    public bool EvtHitRim(IEvent evt)
    {
         cameraMgr.HitRim();

        return false;
    }

    public void PlayCameraShakeForCutScreen(Camera cutScreenCamera)
    {
        Camera[] cameraArray = Camera.allCameras;
        for (int i = 0; i < cameraArray.Length; i++)
        {
            if (cameraArray[i] != cutScreenCamera)
            {
            }
        }
    }

    /// <summary>
    /// Clamps only the z coordinate into [bottom, top]; z 12 with top 10 becomes 10. When bottom
    /// exceeds top, the top check runs last and wins.
    /// </summary>
    public static void CheckCameraField(ref Vector3 lookAt, float left, float right, float top, float bottom)
    {
        if (lookAt.z < bottom)
        {
            lookAt.z = bottom;
        }
        if (lookAt.z > top)
        {
            lookAt.z = top;
        }
    }

    public float GetCameraFarClipPlane(FSCamera.FSCameraType mCameraType)
    {
        float mFarClipPlane = 0;
        // Follow mode uses 60; every other mode, including any not listed, uses 200.
        switch (mCameraType)
        {
            case FSCamera.FSCameraType.CAMERASHOWMVP:
                {
                    mFarClipPlane = 200;
                    break;
                }
            case FSCamera.FSCameraType.CAMERABEGINSHOW:
                {
                    mFarClipPlane = 200;
                    break;
                }
            case FSCamera.FSCameraType.CAMERACELEBRATE:
                {
                    mFarClipPlane = 200;
                    break;
                }
            case FSCamera.FSCameraType.CAMERAFOLLOW:
                {
                    mFarClipPlane = 60;
                    break;
                }
            case FSCamera.FSCameraType.CAMERAPLAYBACK:
                {
                    mFarClipPlane = 200;
                    break;
                }
            default:
                {
                    mFarClipPlane = 200;
                    break;
                }
        }
        return mFarClipPlane;
    }

    public void SetCameraFarClipPlane(float farClipDis)
    {
        // Writes to the camera only when the value changes.
        if (mCurFarClipDis != farClipDis)
        {
            mCurFarClipDis = farClipDis;
            mMainCamera.farClipPlane = mCurFarClipDis;
        }
    }

    /// <summary>
    /// Casts the current camera to CameraFollow, which throws InvalidCastException in any other
    /// mode. StopDunkModeAtOnce below checks the type first and does nothing outside follow mode.
    /// </summary>
    public void FollowCameraChangeToDunk()
    {
        ((CameraFollow)cameraMgr.CurFSCamera).EnterDunkMode();
    }

    public void StopDunkModeAtOnce()
    {
        if (cameraMgr.CurFSCamera.cameraType == FSCamera.FSCameraType.CAMERAFOLLOW)
        {
            ((CameraFollow)cameraMgr.CurFSCamera).StopDunkModeAtOnce();
        }
    }
    
}
