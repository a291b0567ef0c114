/*
 * Drives the close-up flash effect as a per-frame state machine. Init loads the lens-flare object,
 * and Reset reads timing from CloseUpCameraDataSys and spaces the flashes evenly. Each Update then
 * grows the flare, fades a white-screen UI sprite in and out through an alpha tween, and shrinks
 * the flare before the next flash is scheduled. The Lua bridge functions and UI lookups are
 * fetched lazily and cached. Init must run before Reset and Update, and SysFinalize drops every
 * cached reference, so Init has to run again before reuse.
 */
using System;
using UnityEngine;

//屏幕效果控制类
public class ScreenEffectController : SingletonO<ScreenEffectController>
{
    /// <summary>
    /// Cached Lua handle, looked up on first use of the property; clearing it in SysFinalize forces
    /// a fresh lookup.
    /// </summary>
    SLua.LuaFunction _setShowLomoEffect;
    public SLua.LuaFunction SetShowLomoEffect
    {
        get
        {
            if (_setShowLomoEffect == null)
            {
                _setShowLomoEffect = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowLomoEffect");
            }
            return _setShowLomoEffect;
        }
    }
    SLua.LuaFunction _setShowFlashEffect;
    public SLua.LuaFunction SetShowFlashEffect
    {
        get
        {
            if (_setShowFlashEffect == null)
            {
                _setShowFlashEffect = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowFlashEffect");
            }
            return _setShowFlashEffect;
        }
    }

    public enum FlashState
    {
        None,
        FlareGrow,          //光圈变大状态
        WhiteScreenGrow,        //白屏变白状态
        WhiteScreenGrowIng,        //白屏变白中
        WhiteScreenFade,        //白屏变回正常状态
        WhiteScreenFadeIng,        //白屏变正常中
        FlareFade,          //光圈渐变小状态
    }
    public float[] AllFlashTime = new float[3]; //记录每次的闪光时间
    /// <summary>
    /// 镜头光晕
    /// </summary>
    public LensFlare FlashLenFlares = new LensFlare();

    /// <summary>
    /// Holds the LensFlare; Init loads it, Update toggles it per flash, and SysFinalize unloads it.
    /// </summary>
    public GameObject Remind_FlashLightGO;

    public float MFinishTime;
    public float CurTime;
    public Rect CameraRect = new Rect();
    public ScreenEffectParm CloseUpCameraScreenEffectParm;

    /// <summary>
    /// 每次闪光间隔时间
    /// </summary>
    public float FlashDeltaTime;
    /// <summary>
    /// Counts flashes started since the last Reset or Clear, and also multiplies FlashDeltaTime to
    /// give the next flash's start time.
    /// </summary>
    public int FlashIndex;
    public bool IsFlashing;
    public bool CanSeeFlash;
    public FlashState MFlashState;
    /// <summary>
    /// CurTime at which the current white-screen phase began, used to time its duration.
    /// </summary>
    public float EveryStartFlashTime;
    public bool IsVisible;

    Transform _flashEffect;
    public Transform FlashEffect
    {
        get
        {
            if(_flashEffect != null)
            {
                return _flashEffect;
            }
            // Looked up by child name; if it is not found the field stays null, and the next
            // access searches again.
            _flashEffect = SingletonO<MatchTips>.Instance.ScreenEffectPanel.transform.FindChild("FlashEffectSprite");

            return _flashEffect;
        }
    }
    TweenAlpha _flashEffectTweenAlaAlpha;
    public TweenAlpha FlashEffectTweenAlaAlpha
    {
        get
        {
            if(_flashEffectTweenAlaAlpha != null)
            {
                return _flashEffectTweenAlaAlpha;
            }

            // Reuses an existing TweenAlpha before adding one, so the sprite never gets a second
            // tween.
            _flashEffectTweenAlaAlpha = FlashEffect.gameObject.GetComponent<TweenAlpha>();
            if(_flashEffectTweenAlaAlpha != null)
            {
                return _flashEffectTweenAlaAlpha;
            }
            _flashEffectTweenAlaAlpha = FlashEffect.gameObject.AddComponent<TweenAlpha>();
            return _flashEffectTweenAlaAlpha;
        }
    }

    #region System
    public void SysFinalize()
    {
        _setShowLomoEffect = null;
        _setShowFlashEffect = null;

        _flashEffect = null;

        if (Remind_FlashLightGO != null)
        {
            ResourceManager.Instance.UnLoad(Remind_FlashLightGO, false);
            Remind_FlashLightGO = null;
        }

        FlashLenFlares = null;

        MFlashState = FlashState.None;
        _flashEffectTweenAlaAlpha = null;
    }

    /// <summary>
    /// Loads the flare object only once, and leaves it inactive at zero brightness so nothing shows
    /// until Reset.
    /// </summary>
    public void Init()
    {
        if (Remind_FlashLightGO == null)
        {
            Remind_FlashLightGO = ResourceManager.Instance.RGet("effect/MatchPVP", "Remind_FlashLight", null);
            if (Remind_FlashLightGO == null)
            {
                Debug.LogError("FlashLight不存在！");
                return;
            }
        }

        // Runs even when the object was already loaded, so the flare reference is restored
        // whenever Init is called.
        FlashLenFlares = Remind_FlashLightGO.GetComponent<LensFlare>();
        FlashLenFlares.brightness = 0;
        Remind_FlashLightGO.SetActive(false);
    }

    /// <summary>
    /// Stops flashing and hides the white screen but keeps the parameters and the current flash
    /// state.
    /// </summary>
    public void Clear()
    {
        CurTime = 0;
        SetShowFlashEffect.call(false);
        if (FlashLenFlares != null)
        {
            FlashLenFlares.brightness = 0;
        }
        FlashIndex = 0;
        IsFlashing = false;
    }

    public void Reset(int curMovieIndex)
    {
        // Parameters are re-read on every Reset, so changes in CloseUpCameraDataSys take effect at
        // the next Reset.
        CloseUpCameraScreenEffectParm = CloseUpCameraDataSys.Instance.CloseUpCameraScreenEffectParm;
        CurTime = 0;
        SetShowFlashEffect.call(false);

        FlashLenFlares.transform.position = CloseUpCameraScreenEffectParm.CloseUpCameraFlashPosition;
        FlashLenFlares.brightness = 0;
        // Example: with begin 1 s, end 4 s and flashTimes 3 the gap is 1 s, so the flashes are due
        // at 1, 2 and 3 s after Reset.
        FlashDeltaTime = (CloseUpCameraScreenEffectParm.flashEndTime - CloseUpCameraScreenEffectParm.flashBeginTime) / CloseUpCameraScreenEffectParm.flashTimes;
        FlashIndex = 0;
        IsFlashing = false;

        CameraRect = new Rect(0f, 0f, Screen.width, Screen.height);

        // IsVisible is true when the flare's projected x and y fall inside the pixel rectangle of
        // the whole screen.
        Vector3 pos = Camera.main.WorldToScreenPoint(FlashLenFlares.transform.position);
        if (CameraRect.Contains(pos))
        {
            IsVisible = true;
        }
        else
        {
            IsVisible = false;
        }
        Remind_FlashLightGO.SetActive(true);
    }

    public void Update()
    {
        CurTime += RealTime.deltaTime;
        // The state machine advances only while CurTime lies between flashBeginTime and
        // flashEndTime inclusive.
        if (CurTime >= CloseUpCameraScreenEffectParm.flashBeginTime && CurTime <= CloseUpCameraScreenEffectParm.flashEndTime)
        {
            // The checks below are plain ifs, not else-ifs, so one frame can pass through several
            // states: the frame that ends FlareGrow also starts the white-screen tween.
            if (IsFlashing)
            {
                if (MFlashState == FlashState.FlareGrow)
                {
                    //光圈变大状态
                    FlashLenFlares.brightness += CloseUpCameraScreenEffectParm.flareGrowSpd;
                    // Brightness changes by a fixed amount per frame, not per second. Passing
                    // flareGrowMaxSize records the start time of the white-screen phase.
                    if (FlashLenFlares.brightness > CloseUpCameraScreenEffectParm.flareGrowMaxSize)
                    {
                        EveryStartFlashTime = CurTime;
                        MFlashState = FlashState.WhiteScreenGrow;
                    }
                }
                if (MFlashState == FlashState.WhiteScreenGrow)
                {
                    PlayWhiteScreenTween(CloseUpCameraScreenEffectParm.whiteScreenFrom, CloseUpCameraScreenEffectParm.whiteScreenTo,
                        CloseUpCameraScreenEffectParm.whiteScreenCurve, CloseUpCameraScreenEffectParm.whiteScreenDuration);
                    MFlashState = FlashState.WhiteScreenGrowIng;
                }
                // Waits for the fade-in tween's full duration, measured from the time recorded
                // when the flare peaked.
                if (MFlashState == FlashState.WhiteScreenGrowIng && CurTime >= EveryStartFlashTime + CloseUpCameraScreenEffectParm.whiteScreenDuration)
                {
                    EveryStartFlashTime = CurTime;
                    MFlashState = FlashState.WhiteScreenFade;
                }

                if (MFlashState == FlashState.WhiteScreenFade)
                {
                    PlayWhiteScreenTween(CloseUpCameraScreenEffectParm.whiteScreenFromEnd, CloseUpCameraScreenEffectParm.whiteScreenToEnd
                        , CloseUpCameraScreenEffectParm.whiteScreenCurveEnd, CloseUpCameraScreenEffectParm.whiteScreenDurationEnd);
                    MFlashState = FlashState.WhiteScreenFadeIng;
                }
                // FlareFade has no timer, so EveryStartFlashTime is not updated here.
                if (MFlashState == FlashState.WhiteScreenFadeIng && CurTime >= EveryStartFlashTime + CloseUpCameraScreenEffectParm.whiteScreenDurationEnd)
                {
                    MFlashState = FlashState.FlareFade;
                }
                if (MFlashState == FlashState.FlareFade)
                {
                    //光圈渐变小状态
                    FlashLenFlares.brightness -= CloseUpCameraScreenEffectParm.flareFadeSpd;
                    // Dropping below zero ends the flash, and the next frame goes to the trigger
                    // branch.
                    if (FlashLenFlares.brightness < 0)
                    {
                        IsFlashing = false;
                        Remind_FlashLightGO.SetActive(false);
                    }
                }
            }
            else
            {
                //触发下一道光
                if (FlashIndex > CloseUpCameraScreenEffectParm.flashTimes)
                    return;
                // Flash n, counted from 0, is due at flashBeginTime + n times FlashDeltaTime; in
                // the example the second flash starts on the first frame with CurTime of at least
                // 2.
                if (CurTime >= CloseUpCameraScreenEffectParm.flashBeginTime + FlashDeltaTime * FlashIndex)
                {
                    FlashIndex++;
                    IsFlashing = true;
                    MFlashState = FlashState.FlareGrow;
                    Remind_FlashLightGO.SetActive(true);
                }
            }
        }
    }

    #endregion


    #region Private Methord

    /// <summary>
    /// 执行白屏UI的动画。
    /// </summary>
    public void PlayWhiteScreenTween(float from, float to, AnimationCurve curve, float duration)
    {
        // The Lua side shows the flash UI before the sprite is looked up.
        SetShowFlashEffect.call(true);

        if (FlashEffect == null)
        {
            Debug.Log("ScreenEffectPanel没有初始化");
            return;
        }
        
        FlashEffectTweenAlaAlpha.from = from;
        FlashEffectTweenAlaAlpha.to = to;
        FlashEffectTweenAlaAlpha.animationCurve = curve;
        FlashEffectTweenAlaAlpha.duration = duration;
        FlashEffectTweenAlaAlpha.ignoreTimeScale = true;
        // Rewinding before playing restarts each flash from the new start value, even if an
        // earlier tween has already finished.
        FlashEffectTweenAlaAlpha.ResetToBeginning();
        FlashEffectTweenAlaAlpha.PlayForward();
    }

    public void ShowLOMOEffect(bool isShow)
    {
        // Forwards the flag to the Lua ShowLomoEffect function, looked up on first use.
        SetShowLomoEffect.call(isShow);
    }
    #endregion
}
