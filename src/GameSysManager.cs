/*
 * Static bridge, marked CustomLuaClass for SLua binding, that Lua scripts call to reach game
 * systems and to read and write player settings. Most settings live in PlayerPrefs: a getter first
 * writes a default when its key is missing, then reads the key back, and several getters and
 * setters also refresh static mirror fields such as cameraPositionInt. Changing graphics quality
 * rewrites four display toggles through UpdateGraphicsQuality, and PlayButtonPressEffect later
 * reads one of them. Many other members only raise a CGameEvent through CEventMgr or call a
 * singleton system. The static fields m_isPlaying and m_currentTime act as a shared one-second
 * throttle for the first character voice type.
 */
using RalveRix;
using UnityEngine;
using System.Collections.Generic;
using System;
using SLua;
using UnityEngine.SceneManagement;

[CustomLuaClass]
public class GameSysManager
{
    //-------------------------------------regist function
    public static int cameraFollowViewType = 1; //cameara behind player or football

    /// <summary>
    /// Throttle state shared by playClickSound and PlayCharacterVoice type 1: set true when a voice
    /// is raised and cleared once more than one unscaled second has passed since m_currentTime.
    /// </summary>
    public static bool m_isPlaying;
    public static float m_currentTime;
    public static GameObject m_currentSound;

    //------------被lua使用-----------------
    #region 有关于设置UI界面的状态及函数
    public static bool backgroundMusicIsOn = true;		//背景音乐开关
    /// <summary>
    /// These ints hold their initial defaults until the matching getter or setter below runs, which
    /// copies the current PlayerPrefs value into them.
    /// </summary>
    public static int cameraPositionInt = 2;			//默认摄像机样式
    public static int graphicsQualityInt = 1;			//默认画面质量
    public static int controlButtonModeInt =  4;		//控制器模式
    public static int voiceModeInt = 1;
    public static int fingerPosModeInt;
    /// <summary>
    /// Forwards a Lua-side touch index straight to InputSys; the index must be one InputSys
    /// understands.
    /// </summary>
    public static void postInputTouchDown( int idx )
    {
        InputSys.Instance.PostTouchDown( idx );
    }
    public static void postInputTouchUp( int idx )
    {
        InputSys.Instance.PostTouchUp( idx );
    }
    /// <summary>
    /// Returns the own character's mFSMPlay as an int, or 0 when CharManager has no own character
    /// yet.
    /// </summary>
    public static int getMainCharFSMType()
    {
        Character character = CharManager.Instance.GetMyCharacter();
        if (character != null)
        {
            return (int)character.mFSMPlay;
        }
        return 0;
    }
    /// <summary>
    /// Same lookup as getMainCharFSMType, but returns the finer mCurState; also 0 when there is no
    /// own character.
    /// </summary>
    public static int getSecondFSMType()
    {
        Character character = CharManager.Instance.GetMyCharacter();
        if (character != null)
        {
            return (int)character.mCurState;
        }
        return 0;
    }
    public static int getTeammatesNum()
    {
        return CharManager.Instance.getAllTeammates().Count;
    }
    /// <summary>
    /// Translates the touch index to a key code first, because InputSys stores key state by key
    /// code rather than by touch slot.
    /// </summary>
    public static bool getFSMKeyState(int idx)
    {
        KeyCodeType type=InputSys.Instance.getKeyCodeByTouchIdx(idx);

        return InputSys.Instance.GetKeyState((int)type);
    }
    /// <summary>
    /// Team id 1 is treated as the home side here and in getBallIsHome; false also when no own
    /// character exists.
    /// </summary>
    public static bool isMeHome()
    {
        Character myPlayer =CharManager.Instance.GetMyCharacter();
        if (myPlayer != null)
        {
            return myPlayer.mTeamID == 1;
        }
        return false;
    }
    public static int getBallState()
    {
        return (int)BasketBall.Instance.eBallState;
    }
    public static bool getBallIsHome()
    {
        return CharManager.Instance.attackTeamID == 1;
    }
    public static bool isMyAttack()
    {
        return CharManager.Instance.isMyAttack;
    }

	/// <summary>
	/// An attackTeamID of 0 means neither team currently has possession.
	/// </summary>
	public static bool isNoneAttack()
	{
		return CharManager.Instance.attackTeamID == 0;
	}

    #region BGM
    public static bool getBackgroundMusicEnable()
    {
        return true;
    }

    /// <summary>
    /// Stores the switch as 1 or 0, then picks a track from CGameRoot.CurState; in any state other
    /// than Match, Login or Initial the preference is saved but no music is started.
    /// </summary>
    public static void setBackgroundMusicEnable(bool bEnable)
    {
        backgroundMusicIsOn = bEnable;
        UnityEngine.PlayerPrefs.SetInt("Settings_1_Background_Music",(bEnable ? 1:0));
        if (bEnable)
        {
            switch (CGameRoot.CurState)
            {
                case EStateType.Match:
                    SoundSys.Instance.PlayBackGroundMusic( SoundType.Match, true );
                    break;
                case EStateType.Login:
                    SoundSys.Instance.PlayBackGroundMusic( SoundType.Login, true );
                    break;
                case EStateType.Initial:
                    SoundSys.Instance.PlayBackGroundMusic(SoundType.Hall,true);
                    break;
                default:
                    break;
            }
        }
        else
        {
            SoundSys.Instance.StopBackgroundMusic();
        }
    }

    /// <summary>
    /// Plays a background track by name instead of by SoundType, bypassing the state-based choice
    /// in setBackgroundMusicEnable.
    /// </summary>
    public static void SetBGMMusic(string soundName)
    {
        Debug.Log( "添加播放特定背景音乐的接口 : " + soundName );
        SoundSys.Instance.PlayBackGroundMusic(soundName,true);
    }
    #endregion
    #region 语音开关

    public static bool soundEffectsIsOn
    {
        get { return true; }
        set { UnityEngine.PlayerPrefs.SetInt("Settings_1_Sound_Effects", (value ? 1 : 0)); }
    }
    #endregion
    #region 设置摄像机方式
    /// <summary>
    /// Writes the default 2 on first use so the key exists afterwards, then syncs cameraPositionInt
    /// with the stored value.
    /// </summary>
    public static int getCameraPositionInt()
    {
        if (!UnityEngine.PlayerPrefs.HasKey("Settings_1_Camera_Position"))
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_1_Camera_Position", 2);				//2-中等
        }
        int temp = UnityEngine.PlayerPrefs.GetInt("Settings_1_Camera_Position");
        cameraPositionInt = temp;
        return temp;
    }

    /// <summary>
    /// During a match the follow camera is rebuilt around its current look target so the new
    /// position applies at once; outside a match the value is only stored.
    /// </summary>
    public static void setCameraPositionInt(int intValue)
    {
        cameraPositionInt = intValue;
        UnityEngine.PlayerPrefs.SetInt("Settings_1_Camera_Position", intValue);
        if (GameStateManager.CurStateType == EStateType.Match)
        {
            CameraSys.Instance.cameraMgr.ResetCurCamera(FSCamera.FSCameraType.CAMERAFOLLOW, CameraSys.Instance.cameraMgr.CurFSCamera.LookTarget);
        }
    }
    #endregion

    #region 设置画面质量
    /// <summary>
    /// Reading the quality also re-applies it, so each call overwrites isShowMatchUI,
    /// bRoleMatchTips, bEnableCharEffect and isRoleFireAround with the level's values.
    /// </summary>
    public static int getGraphicsQualityInt()
    {
        if (!UnityEngine.PlayerPrefs.HasKey("Settings_1_Graphics_Quality"))
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_1_Graphics_Quality", 1);			//1-普通画质
        }
        int temp = UnityEngine.PlayerPrefs.GetInt("Settings_1_Graphics_Quality");
        graphicsQualityInt = temp;
        UpdateGraphicsQuality(temp);
        return temp;
    }

    /// <summary>
    /// Stores the level and applies the display toggles before the Android material sync and
    /// GameSetSys refresh, so both see the new flags.
    /// </summary>
    public static void setGraphicsQualityInt(int intValue)
    {
        graphicsQualityInt = intValue;
        UnityEngine.PlayerPrefs.SetInt("Settings_1_Graphics_Quality", intValue);
        UpdateGraphicsQuality(intValue);
        AvatarCombineMaterialEx.synAndroidHighQuality();
        GameSetSys.Instance.synQualitySetting();
    }
    /// <summary>
    /// Each level enables one more toggle than the one before: 0 turns all four off, 1 turns on
    /// only isShowMatchUI, 2 adds bRoleMatchTips and bEnableCharEffect, and 3 adds
    /// isRoleFireAround. Any other value leaves all four unchanged.
    /// </summary>
    private static void UpdateGraphicsQuality(int intValue)
    {
        switch (intValue)
        {
            case 0:
                isShowMatchUI = false;
                bRoleMatchTips = false;
                bEnableCharEffect = false;
                isRoleFireAround = false;
                break;
            case 1:
                isShowMatchUI = true;
                bRoleMatchTips = false;
                bEnableCharEffect = false;
                isRoleFireAround = false;
                break;
            case 2:
                isShowMatchUI = true;
                bRoleMatchTips = true;
                bEnableCharEffect = true;
                isRoleFireAround = false;
                break;
            case 3:
                isShowMatchUI = true;
                bRoleMatchTips = true;
                bEnableCharEffect = true;
                isRoleFireAround = true;
                break;
        }
    }

    /// <summary>
    /// Boolean settings below share one pattern: a missing key is written with its default, and
    /// only a stored 1 reads as true; any other stored int reads as false.
    /// </summary>
    public static bool bRoleMatchTips
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("setting_bRoleMatchTips"))
            {
                UnityEngine.PlayerPrefs.SetInt("setting_bRoleMatchTips", 0);
            }
            return UnityEngine.PlayerPrefs.GetInt("setting_bRoleMatchTips") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("setting_bRoleMatchTips", (value ? 1 : 0));
        }
    }

    public static bool bEnableCharEffect
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("setting_bEnableCharEffect"))
            {
                UnityEngine.PlayerPrefs.SetInt("setting_bEnableCharEffect", 0);
            }
            return UnityEngine.PlayerPrefs.GetInt("setting_bEnableCharEffect") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("setting_bEnableCharEffect", (value ? 1 : 0));
        }
    }

    public static bool isRoleFireAround
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("setting_isRoleFireAround"))
            {
                UnityEngine.PlayerPrefs.SetInt("setting_isRoleFireAround", 0);
            }
            return UnityEngine.PlayerPrefs.GetInt("setting_isRoleFireAround") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("setting_isRoleFireAround", (value ? 1 : 0));
        }
    }

    #endregion

    /// <summary>
    /// Looks up the Lua function BridgingClass.ShowQuitTip on first access and reuses the cached
    /// reference afterwards.
    /// </summary>
    SLua.LuaFunction _showQuitTipFunc;
    SLua.LuaFunction showQuitTipFunc
    {
        get
        {
            if (_showQuitTipFunc == null)
            {
                _showQuitTipFunc = MyLuaSrv.Instance.GetFunction("BridgingClass.ShowQuitTip");
            }
            return _showQuitTipFunc;
        }
    }

    #region 平滑动作开关
    /// <summary>
    /// Defaults to on. Setting it changes Application.targetFrameRate only when CGameRoot.NewState
    /// is PreMatch or Match (true gives 50, false gives 30); in other states only the preference is
    /// written.
    /// </summary>
    public static bool isFPS60PerSeconds
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("setting_isFPS60PerSeconds"))
            {
                UnityEngine.PlayerPrefs.SetInt("setting_isFPS60PerSeconds", 1);
            }
            return UnityEngine.PlayerPrefs.GetInt("setting_isFPS60PerSeconds") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("setting_isFPS60PerSeconds", (value ? 1 : 0));
            if (CGameRoot.NewState == EStateType.PreMatch || CGameRoot.NewState == EStateType.Match)
            {
                Application.targetFrameRate = (value == true ? 50:30);
            }
        }
    }
    #endregion

    #region 球员倒影开关
    /// <summary>
    /// Reflection shadow defaults to off (0), unlike most toggles here, which default to on.
    /// </summary>
    public static bool ismBShadowOn
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_2_mBShadowOn"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_2_mBShadowOn", 0);
            }
            return UnityEngine.PlayerPrefs.GetInt("Settings_2_mBShadowOn") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_2_mBShadowOn", (value ? 1 : 0));
        }
    }
    #endregion

    #region 对方灰色模型开关

    /// <summary>
    /// Gray opponent models default to on (1).
    /// </summary>
    public static bool isOpponentGrayOn
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_2_Opponent_Gray"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_2_Opponent_Gray", 1);
            }
            return UnityEngine.PlayerPrefs.GetInt("Settings_2_Opponent_Gray") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_2_Opponent_Gray", (value ? 1 : 0));
        }
    }

    #endregion

    #region 控制器模式
    public static int getControlButtonsModeInt()
    {
        int Settings_2_Control_Buttons_Mode = 4;
        if (!UnityEngine.PlayerPrefs.HasKey("Settings_2_Control_Buttons_Mode"))
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_2_Control_Buttons_Mode", 4);		//移动按键模式
        }
        Settings_2_Control_Buttons_Mode = UnityEngine.PlayerPrefs.GetInt("Settings_2_Control_Buttons_Mode");
        if (Settings_2_Control_Buttons_Mode > 1)
        {
            Settings_2_Control_Buttons_Mode = 4;		//大于1 全部变成按键模式
        }
        return 4;
    }

    /// <summary>
    /// Stores the value and mirrors it into controlButtonModeInt.
    /// </summary>
    public static void setControlButtonsModeInt(int intValue)
    {
        controlButtonModeInt = intValue;
        UnityEngine.PlayerPrefs.SetInt("Settings_2_Control_Buttons_Mode", intValue);
    }
    #endregion

    #region  声音模式
    /// <summary>
    /// A stored value of 0 or below is reported as 1. For example, a stored 0 returns 1 and sets
    /// voiceModeInt to 1, but PlayerPrefs keeps the 0.
    /// </summary>
    public static int getVoiceModeInt()
    {
        int Settings_2_Voice_Mode = 1;
        if (!UnityEngine.PlayerPrefs.HasKey("Settings_2_Voice_Mode"))
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_2_Voice_Mode", 1);		//声音模式，0为无，1为中等
        }
        Settings_2_Voice_Mode = UnityEngine.PlayerPrefs.GetInt("Settings_2_Voice_Mode");
        if (Settings_2_Voice_Mode <= 0)
        {
            Settings_2_Voice_Mode = 1;		//声音模式，0为无，1为中等
        }
        voiceModeInt = Settings_2_Voice_Mode;
        return Settings_2_Voice_Mode;
    }

    public static void setVoiceModeInt(int intValue)
    {
        voiceModeInt = intValue;
        UnityEngine.PlayerPrefs.SetInt("Settings_2_Voice_Mode", intValue);
    }
    #endregion


    #region 手指的位置模式
    /// <summary>
    /// A missing key is written as 0, which then replaces the local 1, so a first call returns 0
    /// and sets fingerPosModeInt to 0.
    /// </summary>
    public static int getFingerPosInt()
    {
        int Settings_FingerPos_Mode = 1;
        if (!UnityEngine.PlayerPrefs.HasKey("Settings_FingerPos_Mode"))
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_FingerPos_Mode", 0); //按键模式默认为右手，
        }
        Settings_FingerPos_Mode = UnityEngine.PlayerPrefs.GetInt("Settings_FingerPos_Mode");
        fingerPosModeInt = Settings_FingerPos_Mode;
        return Settings_FingerPos_Mode;
    }

    public static void setFingerPosInt(int intValue)
    {
        fingerPosModeInt = intValue;
        UnityEngine.PlayerPrefs.SetInt("Settings_FingerPos_Mode", intValue);
    }
    #endregion

    #region 对方队员使用对方队员队服颜色
    public static bool isOpponentOpColor
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_2_Opponent_OpColor"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_2_Opponent_OpColor", 1);
            }

            return false;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_2_Opponent_OpColor", (value ? 1 : 0));
        }
    }
    #endregion


    #region 碰撞初始相互推开开关

    /// <summary>
    /// Collision push defaults to on; only a stored 1 reads as true.
    /// </summary>
    public static bool isCollisionPushEnable
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_1_Collision_Push"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_1_Collision_Push", 1);
            }
            return UnityEngine.PlayerPrefs.GetInt("Settings_1_Collision_Push") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_1_Collision_Push", (value ? 1 : 0));
        }
    }

    #endregion

    #region 是否开启运营活动界面
    public static bool isShowActiveUI
    {
        get { return true; }
    }

    #endregion

    #region 开始随意设置
    /// <summary>
    /// Defaults to on; besides direct writes, UpdateGraphicsQuality sets it, and
    /// PlayButtonPressEffect reads it to suppress button effects.
    /// </summary>
    public static bool isShowMatchUI
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_1_ShowMatchUI"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_1_ShowMatchUI", 1);
            }
            return UnityEngine.PlayerPrefs.GetInt("Settings_1_ShowMatchUI") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_1_ShowMatchUI", (value ? 1 : 0));
        }
    }
    #endregion

    #region 碰撞跳出提示
    /// <summary>
    /// Collision tips default to on (1).
    /// </summary>
    public static bool isCollisionTipsEnable
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_1_Collision_Tips"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_1_Collision_Tips", 1);
            }
            return UnityEngine.PlayerPrefs.GetInt("Settings_1_Collision_Tips") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_1_Collision_Tips", (value ? 1 : 0));
        }
    }
    #endregion


    #region 开始比赛之前的提示
    /// <summary>
    /// Pre-match tips default to on (1).
    /// </summary>
    public static bool isMatchTipsEnable
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("Settings_1_Match_Tips"))
            {
                UnityEngine.PlayerPrefs.SetInt("Settings_1_Match_Tips", 1);
            }
            return UnityEngine.PlayerPrefs.GetInt("Settings_1_Match_Tips") == 1;
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("Settings_1_Match_Tips", (value ? 1 : 0));
        }
    }
    #endregion

    #region 设置音效大小
    /// <summary>
    /// Defaults to 1; writes are clamped to 0..1, so 1.5 is stored as 1 and -0.2 as 0. Unlike
    /// BgmVolume, nothing is told to re-read it.
    /// </summary>
    public static float SoundVolume
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("SoundVolume"))
            {
                UnityEngine.PlayerPrefs.SetFloat("SoundVolume", 1f);
            }
            return UnityEngine.PlayerPrefs.GetFloat("SoundVolume");
        }
        set
        {
            float volume = UnityEngine.Mathf.Clamp01(value);
            UnityEngine.PlayerPrefs.SetFloat("SoundVolume", volume);
        }
    }

    #endregion

    #region 设置背景音乐大小
    /// <summary>
    /// Same 0..1 clamp and default of 1, and it also asks SoundSys to apply the new level to the
    /// music that is currently playing.
    /// </summary>
    public static float BgmVolume
    {
        get
        {
            if (!UnityEngine.PlayerPrefs.HasKey("BgmVolume"))
            {
                UnityEngine.PlayerPrefs.SetFloat("BgmVolume", 1f);
            }
            return UnityEngine.PlayerPrefs.GetFloat("BgmVolume");
        }
        set
        {
            float volume = UnityEngine.Mathf.Clamp01(value);
            UnityEngine.PlayerPrefs.SetFloat("BgmVolume", volume);
            SoundSys.Instance.ChangeCurBgmVolume();
        }
    }
    #endregion

    #endregion
    #region preloadUI窗口
    public static void closePreloadUI()
    {
        LoadingUIManager.Instance.CloseUI();
    }
    #endregion

    #region 显示视讯锚点上的虚拟摇杆
    /// <summary>
    /// Fetches JoystickSys from CGameRoot on each call and toggles the joystick's visibility.
    /// </summary>
    public static void showAnchorJoystick(bool bShow)
    {
        CGameRoot.GetGameSystem<JoystickSys>().SetJoyVisible(bShow);
    }
    #endregion

    #region OB切换视角

    public static bool is24SecondClose = false;

    /// <summary>
    /// The camera target is switched before ResetFollowCamera so the reset follows the newly chosen
    /// observed character; ball rights are reset afterwards.
    /// </summary>
    public static void changeOBView()
    {
        CameraSys.Instance.mMainCharacter = CharManager.Instance.GetOBCharacterobj();
        CameraSys.Instance.ResetFollowCamera();
        CharManager.Instance.resetCharsBallRights();
    }
	/// <summary>
	/// Passes the flag straight to CharManager.SetGameTypeOBFalse.
	/// </summary>
	public static void SetGameTypeOB(bool OBType) {
		CharManager.Instance.SetGameTypeOBFalse(OBType);
	}
    /// <summary>
    /// Only endtype 1 raises the match-end event with true; every other value, including 0 and
    /// negatives, raises it with false.
    /// </summary>
    public static void TriggGameEndEffect(int endtype)
    {
        if (endtype == 1)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_MatchEnd, true));
        }
        else 
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_MatchEnd, false));
        }
    }
    
    #endregion
    #region 匹配界面的光束(古董特效)
    /// <summary>
    /// The scale applies to x and y only, with z fixed at 1, so a scale of 2 gives (2, 2, 1); the
    /// looping effect is placed at the origin with no parent and no rotation.
    /// </summary>
    public static GameObject PlayLodingEffect( string path, float scale = 1.0f)
    {
        Vector3 ls = new Vector3(scale, scale, 1.0f);

        GameObject obj = EffectSys.Instance.PlayEffectLoop(path, null, Vector3.zero, Quaternion.identity, ls);
        return obj;
    }

    /// <summary>
    /// Destroys the effect through EffectSys when it is not null and returns true in both cases.
    /// </summary>
    public static bool DeleteEffect(GameObject obj)
    {
        if (obj != null)
        {
            EffectSys.Instance.DestroyEffect(obj, true);
        }
        obj = null;
        return true;
    }
    #endregion

    #region 比赛画面特效
    /// <summary>
    /// isloop picks the looping or the one-shot effect event; both carry the same path and parent.
    /// </summary>
    public static void TriggEffect(string path, GameObject parent, bool isloop = true)
    {
        if (isloop)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayLoopEffect, path, parent));
        }
        else
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayOnceEffect, path,parent));
        }
    }
    #endregion
    #region 按键特效
    /// <summary>
    /// btnType is compared exactly against 1, 2 and 3 (pick-pop, pass and pick effects); any other
    /// value raises nothing, and nothing is raised while isShowMatchUI is off.
    /// </summary>
    public static void PlayButtonPressEffect(GameObject parent, float deltime, float btnType)
    {
        if (!isShowMatchUI)
        {
            return;
        }

        if (btnType == 1.0f)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PickPopEffect, parent, deltime));
        }
        else if (btnType == 2.0f)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PassEffect, parent, deltime));
        }
        else if (btnType == 3.0f)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PickEffect, parent, deltime));
        }
    }
    #endregion

    #region 模糊背景
    /// <summary>
    /// Does nothing when no PostProcessSys is registered.
    /// </summary>
    public static void BlurEnable(bool eEnable)
    {
        PostProcessSys sys = CGameRoot.GetGameSystem<PostProcessSys>();
        if (sys != null)
        {
            sys.BlurEnable(eEnable);
        }
    }
    #endregion

    #region 各种panel责任状复位
    public static void resetCamera()
    {
        CameraSys.Instance.ResetFollowCamera();
    }
    /// <summary>
    /// False both when MatchSys is not registered and when its matchuivisble flag is off.
    /// </summary>
    public static bool isMatchUIVisble()
    {
        var sys = CGameRoot.GetGameSystem<MatchSys>(); 
        if (sys != null && sys.matchuivisble)
        {
            return true;
        }
        return false;
    }
    public static void showMVPSingleMovie(UInt64 charid)
    {
    }

    /// <summary>
    /// Only sets the replay flag on ReplaySys; the replay itself is driven from there.
    /// </summary>
    public static void startMVPReplaying()
    {
        ReplaySys.Instance.isMVPReplaying = true;
    }
    #endregion

    #region 角色技能播放

    /// <summary>
    /// Voice types outside 1..5 are ignored. Example: a voice starts at unscaled time 10.0; a call
    /// at 10.5 finds 0.5 ≤ 1 with m_isPlaying true and returns; a call at 11.2 sees 1.2 &gt; 1,
    /// clears the flag and plays.
    /// </summary>
    public static void playClickSound(bool isMale,int characterType)
    {
        if ((Time.unscaledTime - m_currentTime) > 1f)
        {
            m_isPlaying = false;
            m_currentTime = 0;
        }

        if (characterType < 1 || characterType > 5 || m_isPlaying )
        {
            return;
        }
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice1, isMale, characterType));
        m_isPlaying = true;
        m_currentTime = Time.unscaledTime;
    }
    /// <summary>
    /// Uses the same 1..5 range check as playClickSound but no throttle, so repeated calls each
    /// raise the event.
    /// </summary>
    public static void playChooseSound(bool isMale,int characterType)
    {
        if (characterType < 1 || characterType > 5)
        {
            return;
        }
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice2, isMale, characterType));
    }

    /// <summary>
    /// Range-checked like playChooseSound and not throttled.
    /// </summary>
    public static void playPointSound(bool isMale,int characterType)
    {
        if (characterType < 1 || characterType > 5)
        {
            return;
        }

        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice4, isMale,characterType));
    }

    //type = 1 调用playClickSound
    //type=1 2 3 调用playChooseSound 电音
    //type=4 playPointSound 铃音
    public static void PlayCharacterVoice(int roleid, int type)
    {
        // Type 1 shares the one-second throttle and state with playClickSound, so a click voice
        // blocks a type 1 voice and the reverse; types 2 to 4 raise their events unthrottled, and
        // any other type does nothing.
        if (type == 1)
        {
            if ((Time.unscaledTime - m_currentTime) > 1f)
            {
                m_isPlaying = false;
                m_currentTime = 0;
            }

            if (m_isPlaying)
            {
                return;
            }
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice1, roleid));
            m_isPlaying = true;
            m_currentTime = Time.unscaledTime;
        }
        else if (type == 2)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice2, roleid));
        }
        else if (type == 3)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice3, roleid));
        }
        else if (type == 4)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayChacarterVoice4, roleid));
        }
    }
    #endregion

    #region 点赞动效
    /// <summary>
    /// likecount must be 1..6; a value in range both raises the like event and makes the given
    /// character's avatar glow.
    /// </summary>
    public static void PlayGratitudeSound(UInt64 charid, int roleid,int likecount)
    {
        if (likecount < 1 || likecount > 6)
        {
            return;
        }
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayLike, roleid, likecount));
        MatchSys.Instance.ThumbUPAvatarGlow(charid);
    }
    #endregion

    #region 界面点击音乐

    /// <summary>
    /// Raises a UI sound event; the type number is passed through unchecked.
    /// </summary>
    public static void PlayUISound(int type)
    {
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayUISound, type));
    }

    /// <summary>
    /// Same as PlayUISound but raises the guide sound event.
    /// </summary>
    public static void PlayGuideSound(int type)
    {
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayGuideSound, type));
    }
    #endregion

    #region 比赛时播放声音

    public static void playBuzzerBeaterSound()
    {
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayBuzzerBeater));
    }

    public static void playHurryUpSound()
    {
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayHurryUp));
    }
    #endregion

    #region  卸载无用的Scene
    /// <summary>
    /// Delegates scene unloading to the CResourceSys registered in CGameRoot.
    /// </summary>
    public static void UnLoadChangeScene()
    {
        CGameRoot.GetGameSystem<CResourceSys>().UnLoadChangeScene();
    }
    #endregion

    #region 大厅进入和退出的动效

    /// <summary>
    /// Skipped when parent is null; show is passed on as an int with no range check.
    /// </summary>
    public static void playHallpanelEffect(int show,GameObject parent)
    {
        if (parent == null)
        {
            return;
        }

        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_PlayUIMaskEffect, show, parent));
    }

    public static void DeleteMvpScoreBG()
    {
        MatchTips.instance.DestroyScoreTips();
    }
    #endregion

    #region 修改AI的的输入模式
    /// <summary>
    /// Casts the Lua int straight to SimpleAI.AIType; does nothing when no InputSys is registered.
    /// </summary>
    public static void ChangeAIInputSrc(int type)
    {
        InputSys sys = CGameRoot.GetGameSystem<InputSys>();

        if (sys == null)
        {
            return;
        }

        sys.ChangeAIInputSrc((SimpleAI.AIType)type);
    }

    /// <summary>
    /// Shows the name panel of every character CharManager currently lists.
    /// </summary>
    public static void ShowNamePanelInTrainSkill()
    {
        List<Character> allChars = CharManager.Instance.getListCharacters();

        for (int i = 0; i < allChars.Count; i++)
        {
            allChars[i].mCharUI.ShowOrHideNamePanel(true);
        }

    }
    #endregion


    #region 新手向导相关

    /// <summary>
    /// Besides switching the guide type, clears step, reset and init flags so the new guide starts
    /// from step 0; does nothing when no GuideSys is registered.
    /// </summary>
    public static void SetCurrentGuideType(int type)
    {
        GuideSys sys = CGameRoot.GetGameSystem<GuideSys>();

        if (sys == null)
        {
            return;
        }

        sys.mCurrentGuildType = (GuideType)type;
        sys.HasRetSet = false;
        sys.mCurrentStep = 0;
        sys.HasSendRestCMD = false;
        sys.HasInitQE = false;
    }

    /// <summary>
    /// Clears buffered movement input, then returns the own character to its stand state; each step
    /// is skipped when its target is missing.
    /// </summary>
    public static void ClearInputSys()
    {
        if (InputSys.Instance != null)
        {
            InputSys.Instance.ClearMoveBuffer();
        }
        Character ch = CharManager.Instance.GetMyCharacter();
        if (ch != null)
        {
            ch.revToStandState();
        }
    }

    public static void ClearMatchEffect()
    {
        GuideSys.Instance.ClearTargetPosition();
    }

    public static void ClearCurrentRoleAction()
    {
        TempDevelopmentSys.Instance.ResetStateSkill();

    }
    #endregion

    #region 技能展示
    /// <summary>
    /// Asks ShowSkillSys to play the animation for the given id.
    /// </summary>
    public static void ShowSkill(UInt32 id)
    {
        ShowSkillSys.Instance.PlayAniId(id);
    }

    #endregion
    #region -----iOS support-----

    public static bool IsiOSPlatform()
    {
        return false;
    }

    #endregion

    #region 公共ping值，电量值，Wifi刷新接口
    /// <summary>
    /// Asks PluginSys to refresh its ping, battery and Wi-Fi readings.
    /// </summary>
    public static void RefreshWifiPingBattery()
    {
        PluginSys.Instance.Refresh();
    }
    #endregion

    #region 技能面板退出action
    /// <summary>
    /// Stops every coroutine on ShowSkillSys, which ends any skill showcase it is running.
    /// </summary>
    public static void QuitSkillPanel()
    {
        ShowSkillSys.Instance.StopAllCoroutines();
    }
    #endregion

    #region 断线头像显示
    /// <summary>
    /// Needs both the character and its loaded avatar; the event carries 1 to show and 0 to hide
    /// the disconnect marker.
    /// </summary>
    public static void ControlDisconnectHeadTips(bool bShow, UInt64 charid)
    {
        Character character = CharManager.Instance.getCharacter(charid);
        if (character != null && character.mAvatarObj!=null)
        {
            if (bShow)
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_SetCharDcStatus, 1, character));
            }
            else
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.Event_SetCharDcStatus, 0, character));
            }
        }  
    }
  #endregion
    #region 头顶挂机提示显示
    /// <summary>
    /// Returns whatever the character UI gives back for the idle marker, or null when the character
    /// or its avatar is missing.
    /// </summary>
    public static GameObject ControlBottingHeadTips(bool bShow,UInt64 charid)
    {
        Character character = CharManager.Instance.getCharacter(charid);
        if (character != null && character.mAvatarObj != null)
        {
            return character.mCharUI.ShowOrHidecBottingState(bShow);
        }

        return null;
    }
    #endregion
    #region 点赞动效
    /// <summary>
    /// Silently ignored when no character has this id.
    /// </summary>
    public static void ThumbUPShow(UInt64 charid)
    {
        Character character = CharManager.Instance.getCharacter(charid);
        if (character != null)
        {
            character.PlayThumUPCelebrate();
        }
    }

    public static void ThumbUPChangeShow(UInt64 charid) 
    {
        Character character = CharManager.Instance.getCharacter(charid);
        if (character != null)
        {
            character.PlayThumUPChangeShow();
        }
    }
    #endregion

    #region 登录界面内网、外网
    /// <summary>
    /// False when no CResourceSys is registered.
    /// </summary>
    public static bool IsNeedShowInnerServer()
    {
        CResourceSys sys = CGameRoot.GetGameSystem<CResourceSys>();
        return sys != null && sys.IsNeedShowInnerServer;
    }
    #endregion
    #region 是否开启anysdk log
    /// <summary>
    /// 是否要开启anysdk的调试窗口
    /// </summary>
    /// <returns><c>true</c>, if any SD kdebug was ised, <c>false</c> otherwise.</returns>
    public static bool IsAnySDKDebug()
    {
        return CGameRoot.Instance.OpenAnySDKDebug;
    }

    #endregion


    #region 强更
    public static void OpenForceUpdateUrl()
    {
        LoadingUIManager.Instance.OpenForceUpdateUrl();
    }
    #endregion

    #region

    /// <summary>
    /// Requests the application to quit, then releases the AnySDK instance.
    /// </summary>
    public static void ApplicationQuit()
    {
        Application.Quit();
        anysdk.AnySDK.getInstance().release();
    }
    #endregion
    /// <summary>
    /// Passes the check straight to GreatWallConfig.
    /// </summary>
    public static bool CheckIfHasDirtyWord(string str)
    {
        return GreatWallConfig.CheckIfHasDirtyWord(str);
    }

    public static string ReplaceDirtyWord(string str)
    {
        return GreatWallConfig.ReplaceDirtyWord(str);
    }

    #region 背包动效
    /// <summary>
    /// A null object is ignored; an AnimationControl is added only when missing, so repeated calls
    /// reuse one component and just reset its range.
    /// </summary>
    public static void PlayBagAnim(GameObject obj, float from, float to, float time)
    {
        if (obj == null)
            return;
        
        AnimationControl anim = obj.GetComponent<AnimationControl>();
        if (anim == null)
        {
            anim = obj.AddComponent<AnimationControl>();
        }
        anim.SetAnimRange(from, to, time);
    }
    #endregion

}
