/*
 * Shows match HUD tips: a center countdown, a right-side sprite banner and a bottom text banner,
 * plus lazily loaded score and attack/defence animations. Each Show method first requires the
 * match panel and three GameSysManager flags, then stores a timer and callback in one of three
 * data objects. UpdateTips is called per frame and ticks once per accumulated second. On each tick
 * it decrements every active timer, firing the callback at 1 and hiding the tip at 0. The
 * countdown timer itself drives the sprite banner, showing blue countdown sprites and then Start.
 * Banner widgets are cached in static fields found under TipsRoot when a data object is built.
 */
using System;
using UnityEngine;

//注入lua,防止被过滤
[CustomLuaClass]
public class MatchTips : SingletonO<MatchTips>
{
    /// <summary>
    /// Cached scene lookups. The properties repeat GameObject.Find whenever these are null, which
    /// in Unity includes destroyed objects.
    /// </summary>
    GameObject _matchUIPanel;
    GameObject _screenEffectPanel;
    GameObject _tipsRoot;
    /// <summary>
    /// One data object per tip area. Each is created on first show and reused until Clear nulls it.
    /// </summary>
    TipsLabelData _centerData;
    TipsSpriteData _rightData;
    TipsTextData _bottomData;

    /// <summary>
    /// Score popup instance: loaded once, then replayed on later calls.
    /// </summary>
    GameObject scoreTextBgObj;
    UILabel _nameLabel;
    UITexture _mvpBg;

    /// <summary>
    /// Attack and defence bottom animation instances, loaded on first use by ShowBottomAnim.
    /// </summary>
    GameObject jgAnimObj;
    GameObject fsAnimObj;
    /// <summary>
    /// Local position under the UI root, 350 units below center.
    /// </summary>
    Vector3 animPos = new Vector3(0, -350, 0);
    /// <summary>
    /// Animator state restarted each time a bottom animation is shown again.
    /// </summary>
    string stateName = "UIzhuanhuan";
    /// <summary>
    /// m_currentTime accumulates frame time, and m_lastTime records when the last one-second tick
    /// happened.
    /// </summary>
    private float m_currentTime;
    private float m_lastTime;
    public static float showTime = 3.0f;
    /// <summary>
    /// Static so the nested data classes can fill and read them. Once found, they are reused by
    /// every later data object.
    /// </summary>
    static GameObject _rightSpriteBg = null;
    static UISprite _rightSprite = null;
    static UISprite _bottomTextBg = null;
    static UILabel _bottomTextLabel = null;

    /// <summary>
    /// On-screen spot for the right banner. RemoveSpriteTips moves it to (2000,2000) instead of
    /// deactivating it.
    /// </summary>
    public static Vector3 spriteBgPos = new Vector3(530, 130, 0);

    public GameObject MatchUIPanel
    {
        get
        {
            if (_matchUIPanel == null)
            {
                _matchUIPanel = GameObject.Find("BaseMatchUIPanel");
            }
            return _matchUIPanel;
        }
    }

    public GameObject ScreenEffectPanel
    {
        get
        {
            if (_screenEffectPanel == null)
            {
                _screenEffectPanel = GameObject.Find("ScreenEffectPanel");
            }
            return _screenEffectPanel;
        }
    }

    public GameObject TipsRoot
    {
        get
        {
            if (_tipsRoot == null)
            {
                // Relies on MatchUIPanel being found. The data classes check it before reading
                // TipsRoot.
                var tipsRootTrans = MatchUIPanel.transform.FindChild("Center/TipsRoot");
                if (tipsRootTrans != null)
                {
                    _tipsRoot = tipsRootTrans.gameObject;
                }
            }
            return _tipsRoot;
        }
    }

    /// <summary>
    /// Lowercase alias that returns the same singleton as Instance.
    /// </summary>
    public static MatchTips instance 
    {
        get { return Instance; }
    }

    #region center CountDown
    public void ShowCountDownTips(float count)
    {
        // If the panel is missing or any of the three flags is off, the call is dropped and no
        // timer starts.
        if (SingletonO<MatchTips>.Instance.MatchUIPanel == null)
        {
            return;
        }
        if (!GameSysManager.isCollisionTipsEnable)
        {
            return;
        }
        if (!GameSysManager.isShowMatchUI)
        {
            return;
        }
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        // This data object holds only a timer and no widgets.
        if (_centerData == null)
        {
            _centerData = new TipsLabelData();
        }
        // SetData stores count + 1. For count 3 the timer is 4, and the next ticks show
        // CountDownBlue3, 2 and 1, then Start when it reaches 0.
        _centerData.SetData(count);
    }

    public void ShowMatchSpriteTips(string text, float count, Color? bgColor = null, Action pCallBack = null)
    {
        if (SingletonO<MatchTips>.Instance.MatchUIPanel == null)
        {
            return;
        }
        if (!GameSysManager.isCollisionTipsEnable)
        {
            return;
        }
        if (!GameSysManager.isShowMatchUI)
        {
            return;
        }
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        if (_bottomData == null)
        {
            _bottomData = new TipsTextData();
        }
        // Color cannot be a constant default parameter, so a nullable Color is used and null
        // becomes white.
        _bottomData.SetData(text, count, bgColor ?? Color.white, pCallBack);
    }

    /// <summary>
    /// Takes a plain, non-nullable Color and forwards it.
    /// </summary>
    public void ShowMatchSpriteTips4Lua(string text, float count, Color bgColor, Action pCallBack = null)
    {
        ShowMatchSpriteTips(text, count, bgColor, pCallBack);
    }

    /// <summary>
    /// The numeric value forms the sprite name "match_text_" + value. Values 21–25 are the blue
    /// countdown digits and 26–30 are the red ones.
    /// </summary>
    public enum TweenSprite
    {
        //浅绿色 
        Start = 1,//Start　(开始) 	 
        TwoPoints = 2,//2points　(两分球)	 	 
        ThreePoints = 3,//3points　(三分球)	 
        BallClear = 4,//Ballclear（清空进攻时间）	 
        TwoPointsSuccess = 5,//2points_success　(2分球命中)	 
        ThreePointsSuccess = 6,//3points_success　(3分球命中)   
        DunkSuccess = 7,//dunk_sucess　(扣篮命中)	 
        LayupSuccess = 8,//Layup_sucess　(上篮命中)	 
        PerfectDefence = 9,//Perfect_defense　(完美防守) 	 
        PerfectBlock = 10,//Perfect_block　（完美盖帽）	 
        PerfectSteal = 11,//Perfect_steal　（完美抄截）	 
        PerfectPass = 12,//Perfect_pass　（完美助攻）	 
        PerfectRush = 13,//Perfect_rush　（完美冲撞）	 
        PerfectRebound = 14,//Perfect rebound　（完美篮板）	 
        FreeShoot = 15,//freeshoot　（无阻拦投篮盖帽时间）	 
        BlockDodge = 16,//block_dodge　（巨人拖人盖帽时间）	 
        ShotClockViolation = 17,//Shotclockviolation　（30秒违例时间）    
        OverTimeGame = 18,//Overtimegame 	 
        TimesUp = 19,//Times_up	 (时间到)
        ExtraRound = 20,//Extra round    

        //蓝色
        CountDownBlue1 = 21,
        CountDownBlue2 = 22,
        CountDownBlue3 = 23,
        CountDownBlue4 = 24,
        CountDownBlue5 = 25,

        //红色
        CountDownRed1 = 26,
        CountDownRed2 = 27,
        CountDownRed3 = 28,
        CountDownRed4 = 29,
        CountDownRed5 = 30,

    }


    /// <summary>
    /// The numeric value forms the background icon path "Pic/match_text_bg_" + value.
    /// </summary>
    public enum TweenSpriteBg
    {
        //长条
        //绿色
        green = 1,
        //蓝色
        blue = 2,
        //紫色
        purple = 3,
        //长条
        //红色
        longRed = 4,
        //紫色
        longPurple = 5,
        //黄色
        longYellow = 6,
        //蓝色
        longBlue = 7,
    }

    #endregion

    public void ShowMatchSpriteTips(TweenSprite spriteType, TweenSpriteBg spriteBgType, float count, Action pCallBack = null)
    {
        if (SingletonO<MatchTips>.Instance.MatchUIPanel == null)
        {
            return;
        }
        if (!GameSysManager.isCollisionTipsEnable)
        {
            return;
        }
        if (!GameSysManager.isShowMatchUI)
        {
            return;
        }
        if (!GameSysManager.isShowActiveUI)
        {
            return;
        }

        if (_rightData == null)
        {
            _rightData = new TipsSpriteData();
        }
        _rightData.SetData(spriteType, spriteBgType, count, pCallBack);

        // Red countdown sprites (26 and up) play the countdown sound here. The blue ones get it
        // from UpdateCountDownTips instead.
        if ((int)spriteType >= 26)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)ScoreEvent.PlayCountDownSFX));
        }
    }

    public void ShowMatchSpriteTips4Lua(int spriteType, int spriteBgType, float count, Action pCallBack = null)
    {
        // The ints are cast to the enums without a range check, so any number is turned into a
        // sprite name.
        ShowMatchSpriteTips((TweenSprite)spriteType, (TweenSpriteBg)spriteBgType, count, pCallBack);
    }

    public void ShowScoreTips(string scoreName, string scoreDesc = null)
    {
        // The first call only loads and sets up the popup. Later calls restart its "MVP" animator
        // state and update the label.
        if (scoreTextBgObj != null)
        {
            Animator an = scoreTextBgObj.GetComponent<Animator>();
            if (an != null) {
                an.PlayInFixedTime("MVP");
            }
            
            if (_nameLabel != null && _mvpBg != null) {
                _nameLabel.text = scoreName;
                // Only whether scoreDesc is null matters: the MVP texture shows when any
                // description is given, and its text is never used.
                _mvpBg.enabled = scoreDesc != null ? true : false;
            }
        }
        else
        {

            scoreTextBgObj = ResourceManager.Instance.RGet("UI/MatchText", "ScoreTextBg", null);
            if (scoreTextBgObj != null)
            {
                // Setting transform.parent keeps world scale, so local scale is reset to one after
                // reparenting.
                scoreTextBgObj.transform.parent = CGameRoot.UIRoot.transform;
                scoreTextBgObj.transform.localScale = Vector3.one;

                var nameTextTrans = scoreTextBgObj.transform.FindChild("NameLabel");
                var mvpTrans = scoreTextBgObj.transform.FindChild("MVP");
                if (nameTextTrans != null && mvpTrans != null)
                {
                    _nameLabel = nameTextTrans.GetComponent<UILabel>();
                    _mvpBg = mvpTrans.GetComponent<UITexture>();

                    if (_nameLabel != null && _mvpBg != null) {
                        _nameLabel.text = scoreName;
                        _mvpBg.enabled = scoreDesc != null ? true : false;
                    }
                }
            }
        }
    }

    public void DestroyScoreTips()
    {
        if (scoreTextBgObj != null)
        {
            ResourceManager.Instance.UnLoad(scoreTextBgObj, false);
            // Clearing the reference makes the next ShowScoreTips load a fresh copy.
            scoreTextBgObj = null;
        }
    }

    public enum BottomAnimType
    {
        Attack,
        Defence,
    }

    #region BottomAnim
    public void ShowBottomAnim(BottomAnimType animType)
    {

        if (!GameSysManager.isShowMatchUI) return;
        if (!GameSysManager.isShowActiveUI) return;

        // Bottom animations play only in the Match state and never while the guide is active.
        if (CGameRoot.CurState != EStateType.Match || ApplicationHelper.GuideState)
        {
            return;
        }
        switch (animType)
        {
            case BottomAnimType.Attack:
                // Same pattern as the score popup: the first call only instantiates and places the
                // object, and later calls restart the stateName animation.
                if (jgAnimObj != null)
                {
                    Animator an = jgAnimObj.GetComponent<Animator>();
                    if (an != null)
                    {
                        an.PlayInFixedTime(stateName);
                    }
                }
                else
                {
                    jgAnimObj = ResourceManager.Instance.RGet("UI/MatchText", "UIjingong", null);
                    if (jgAnimObj != null)
                    {
                        jgAnimObj.transform.parent = CGameRoot.UIRoot.transform;
                        jgAnimObj.transform.localScale = Vector3.one;
                        jgAnimObj.transform.localPosition = animPos;
                    }
                }
                break;
            case BottomAnimType.Defence:
                if (fsAnimObj != null)
                {
                    Animator an = fsAnimObj.GetComponent<Animator>();
                    if (an != null)
                    {
                        an.PlayInFixedTime(stateName);
                    }
                }
                else
                {
                    fsAnimObj = ResourceManager.Instance.RGet("UI/MatchText", "UIfangshou", null);
                    if (fsAnimObj != null)
                    {
                        fsAnimObj.transform.parent = CGameRoot.UIRoot.transform;
                        fsAnimObj.transform.localScale = Vector3.one;
                        fsAnimObj.transform.localPosition = animPos;
                    }

                }
                break;
        }
    }

    /// <summary>
    /// Unloads both animation instances so the next ShowBottomAnim reloads them.
    /// </summary>
    public void DestroyBottomAnim()
    {
        if (jgAnimObj != null)
        {
            ResourceManager.Instance.UnLoad(jgAnimObj, false);
            jgAnimObj = null;
        }
        if (fsAnimObj != null)
        {
            ResourceManager.Instance.UnLoad(fsAnimObj, false);
            fsAnimObj = null;
        }
    }
    #endregion


    public void UpdateTips()
    {
        // m_lastTime is set to the current time, not advanced by exactly one, so leftover time is
        // dropped. A tick landing at 1.03 s makes the next one wait until at least 2.03 s.
        m_currentTime += Time.deltaTime;
        if (Mathf.Abs(m_currentTime - m_lastTime) >= 1)
        {
            // Order matters. The countdown may call ShowMatchSpriteTips, resetting _rightData to
            // count + 1 before UpdateRightTips decrements it in the same tick. Start, shown with
            // count 1, goes 2 then 1 at once, fires its null callback, and is hidden one tick
            // later.
            UpdateCountDownTips();
            UpdateBottomTips();
            UpdateRightTips();
            m_lastTime = m_currentTime;
        }
    }

    void UpdateCountDownTips()
    {
        // A negative timer means idle. A finished tip rests at -1 after its hide tick.
        if (_centerData == null || _centerData.coolingTime < 0)
        {
            return;
        }

        // Timers count whole seconds per tick.
        _centerData.coolingTime--;

        if (_centerData.coolingTime > 0)
        {
            int count = (int)_centerData.coolingTime;
            ShowMatchSpriteTips((TweenSprite)(count + 20), TweenSpriteBg.longBlue, count, null);
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)ScoreEvent.PlayCountDownSFX));
        }
        else if (_centerData.coolingTime == 0)
        {
            ShowMatchSpriteTips(TweenSprite.Start, TweenSpriteBg.longBlue, 1, null);
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)ScoreEvent.PlayGoSFX));
        }
    }

    void UpdateBottomTips()
    {
        if (_bottomData == null || _bottomData.coolingTime < 0)
        {
            return;
        }

        _bottomData.coolingTime--;

        // For a tip shown with count 3, the timer goes 4, 3, 2, 1 (callback), 0 (hide), so the
        // callback runs one tick before the tip disappears.
        if (_bottomData.coolingTime == 1)
        {
            if (_bottomData.callBack != null)
            {
                _bottomData.callBack();
            }
        }
        else if (_bottomData.coolingTime == 0)
        {
            // Passes the current text, so the match check in RemoveTextTips succeeds.
            RemoveTextTips(_bottomData.showText);
        }
    }

    void UpdateRightTips()
    {
        if (_rightData == null || _rightData.coolingTime < 0)
        {
            return;
        }
        _rightData.coolingTime--;
        if (_rightData.coolingTime == 1)
        {
            if (_rightData.callBack != null)
            {
                _rightData.callBack();
            }
        }
        else if (_rightData.coolingTime == 0)
        {
            // Passes the current sprite type, so the match check in RemoveSpriteTips succeeds.
            RemoveSpriteTips((int)_rightData.spriteType);
        }
    }

    public void RemoveTextTips(string text)
    {
        if (_bottomTextBg == null || _bottomTextLabel == null || _bottomData == null)
        {
            return;
        }

        // Only the tip currently showing is cleared. A remove request for an older text leaves a
        // newer tip in place.
        if (_bottomData.showText.Equals(text))
        {
            // Hides by swapping the background's sprite name and emptying the label rather than
            // deactivating. SetData restores the real sprite name.
            _bottomTextBg.spriteName = "ddd";
            _bottomTextLabel.text = string.Empty;
        }
    }

    public void RemoveSpriteTips(int spriteType)
    {
        if (_rightSpriteBg == null || _rightSprite == null || _rightData == null)
        {
            return;
        }

        if ((int)_rightData.spriteType == spriteType)
        {
            // Moves the banner far off-screen. SetData moves it back to spriteBgPos.
            _rightSpriteBg.transform.localPosition = new Vector3(2000, 2000, 0);
        }
    }

    public void RemoveThreeLineEffect()
    {
        // Works only when a MatchSys is registered with CGameRoot.
        MatchSys sys = CGameRoot.GetGameSystem<MatchSys>();
        if (sys != null)
        {
            sys.DestroyThreeLine();
        }
    }

    public void Clear()
    {
        _matchUIPanel = null;
        _screenEffectPanel = null;
        _tipsRoot = null;
        // Resets cached lookups, the singleton reference and all tip timers. The static widget
        // references are left as they are.
        _instance = null;
        _centerData = null;
        _rightData = null;
        _bottomData = null;
        // Also unloads the score popup and both bottom animations.
        DestroyScoreTips();
        DestroyBottomAnim();
    }

    /// <summary>
    /// Countdown state only. UpdateCountDownTips turns its timer into sprite banner calls.
    /// </summary>
    public class TipsLabelData
    {
        public float coolingTime = 3f;

        public TipsLabelData()
        {
        }

        public void SetData(float count)
        {
            // The extra second exists because each tick decrements before showing. Count 3
            // therefore yields three visible digits before 0.
            coolingTime = count + 1f;
        }
    }

    public class TipsTextData
    {
        public Action callBack;
        public string showText = string.Empty;
        public float coolingTime = 3f;

        /// <summary>
        /// Widget lookup runs only in the constructor. Because the data object is reused, a failed
        /// lookup is retried only after Clear nulls _bottomData.
        /// </summary>
        public TipsTextData()
        {
            InstancePrefab();

        }

        public void InstancePrefab()
        {
            // Widgets already found by an earlier instance are reused without searching again.
            if (_bottomTextBg != null && _bottomTextLabel != null)
            {
                return;
            }
            if (SingletonO<MatchTips>.Instance.MatchUIPanel == null)
            {
                return;
            }
            if (SingletonO<MatchTips>.Instance.TipsRoot == null)
            {
                return;
            }
            Transform matchTextLabelTrans = SingletonO<MatchTips>.Instance.TipsRoot.transform.FindChild("MatchTextLabelBg");
            if (matchTextLabelTrans == null)
            {
                return;
            }
            // The background is the UISprite on the "MatchTextLabelBg" child of TipsRoot. The
            // label is its "MatchTextLabel" child.
            _bottomTextBg = matchTextLabelTrans.gameObject.GetComponent<UISprite>();
            if (_bottomTextBg == null)
            {
                return;
            }
            Transform labelTrans = _bottomTextBg.transform.FindChild("MatchTextLabel");
            if (labelTrans == null)
            {
                return;
            }
            _bottomTextLabel = labelTrans.gameObject.GetComponent<UILabel>();
        }

        public void SetData(string text, float count, Color bgColor, Action pCallBack)
        {
            // Without widgets the call does nothing, so no timer starts and the previous text and
            // timer stay.
            if (_bottomTextBg == null || _bottomTextLabel == null)
            {
                return;
            }

            showText = text;
            callBack = pCallBack;
            coolingTime = count + 1f;

            _bottomTextLabel.text = text;
            // Restores the background sprite that RemoveTextTips replaced.
            _bottomTextBg.spriteName = "match_text_bg8";
            _bottomTextBg.color = bgColor;
            if (!_bottomTextBg.gameObject.activeSelf)
            {
                _bottomTextBg.gameObject.SetActive(true);
            }
        }
    }

    public class TipsSpriteData
    {
        public TweenSprite spriteType;
        public Action callBack;
        public float coolingTime = 3f;

        public TipsSpriteData()
        {
            InstancePrefab();
        }

        public void InstancePrefab()
        {
            // _rightSpriteBg can be set while _rightSprite is still null, so this check requires
            // both before skipping the search.
            if (_rightSpriteBg != null && _rightSprite != null)
            {
                return;
            }
            if (SingletonO<MatchTips>.Instance.MatchUIPanel == null)
            {
                return;
            }
            if (SingletonO<MatchTips>.Instance.TipsRoot == null)
            {
                return;
            }
            Transform matchTextSpriteBgTrans = SingletonO<MatchTips>.Instance.TipsRoot.transform.FindChild("MatchTextSpriteBg");
            if (matchTextSpriteBgTrans == null)
            {
                return;
            }
            // Assigned before the child lookup. If "MatchTextSprite" is missing, the background
            // stays cached while the sprite stays null.
            _rightSpriteBg = matchTextSpriteBgTrans.gameObject;
            Transform spriteTrans = _rightSpriteBg.transform.FindChild("MatchTextSprite");
            if (spriteTrans == null)
            {
                return;
            }
            _rightSprite = spriteTrans.gameObject.GetComponent<UISprite>();
        }

        public void SetData(TweenSprite sprite, TweenSpriteBg spriteBgType, float count, Action pCallBack)
        {
            if (_rightSpriteBg == null || _rightSprite == null)
            {
                return;
            }

            spriteType = sprite;
            callBack = pCallBack;
            coolingTime = count + 1f;
            // Example: ThreePoints with longBlue loads "Pic/match_text_bg_7" onto the background
            // and sets the sprite to "match_text_3".
            ResourceManager.Instance.LoadIcon("Pic/match_text_bg_" + (int)spriteBgType, _rightSpriteBg);
            _rightSprite.spriteName = "match_text_" + (int)spriteType;
            // NGUI resizes the widget to the sprite's native pixel size, since different tip
            // sprites differ in size.
            _rightSprite.MakePixelPerfect();
            if (!_rightSpriteBg.gameObject.activeSelf)
            {
                _rightSpriteBg.gameObject.SetActive(true);
            }
            // Brings the banner back on screen, undoing RemoveSpriteTips.
            _rightSpriteBg.transform.localPosition = spriteBgPos;
        }
    }
}
