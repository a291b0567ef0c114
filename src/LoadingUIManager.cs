/*
 * Drives a loading screen built from a prefab loaded from Resources. A singleton component on the
 * game root looks up the screen's child widgets once, then shows, updates and hides them as
 * loading goes on. InitUI runs from Awake, or lazily from LoadUI, and must run before GameStart,
 * GameInit, SetProgressActive or ForceUpdate, which use the cached widgets without null checks.
 * UpdateProgress maps a 0–1 step into the band set by SetProgress, moves the slider and writes a
 * hint line: either caller text or a rotating tip from TableMgrSys. UnLoad destroys the prefab
 * instance and clears the singleton field.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
public class LoadingUIManager : MonoBehaviour
{
    /// <summary>
    /// Resources path of the screen prefab; the other c-prefixed constants are child object names
    /// that DeepFind looks up under it.
    /// </summary>
    private const string cUIPrefabPath = "ConstFolder/UI/PreLoad/PreLoading";


    private const string cUIBackGround = "Background";

    private const string cUIProgressRoot = "ProgressRoot";
    private const string cUIDownLabel = "DownLabel";

    private const string cUIProgress = "Progress";
    private const string cUIProgressSprite = "Sprite";
    private const string cUIProgressLabel = "Label";

    private const string cUIForceUpdate = "ForceUpdate";

    private const string cUILittleHint = "LittleHint";
    private const string cUIHintLabel = "HintLabel";

    private const string cUISlider = "Slider";

    private GameObject mPreloadUI;

    public static readonly string DownLoadShowInfo = "下载必要资源，请稍稍等待一下（下载需要消耗流量，请注意当前网络环境）";
    public static readonly string LoadAssetShowInfo = "游戏世界加载中，很快就可以比赛了（加载过程不消耗流量）";

    private GameObject mBackGround;
    private GameObject mProgressRoot;
    private GameObject mProgress;
    private GameObject cSliderObj;
    private UISlider cSlider;

    private UIButton mForceUpdate;
    private UIEventListener mForceUpdateListener;

    private UILabel mDownLabel;

    private UISprite mProgressSprite;
    private UILabel mProgressLabel;

    private UISprite mLittleHint;
    private UILabel mHintLabel;

    private static LoadingUIManager _Instance;
    /// <summary>
    /// Finds or adds the component on CGameRoot.GameRootObject on first use, and returns null while
    /// that root does not exist yet, so callers must handle null early in startup.
    /// </summary>
    public static LoadingUIManager Instance
    {
        get
        {
            if (_Instance == null)
            {

                GameObject gameRootObject = CGameRoot.GameRootObject;
                if (gameRootObject == null)
                {
                    return null;
                }
                _Instance = gameRootObject.GetComponent<LoadingUIManager>();

                if (_Instance == null)
                {
                    _Instance = gameRootObject.AddComponent<LoadingUIManager>();
                }
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Clears cached widget references only; UnLoad calls this before it destroys the prefab
    /// instance itself.
    /// </summary>
    public void Reset()
    {
        mBackGround = null;
        mProgressRoot = null;
        mProgress = null;

        mForceUpdate = null;
        mForceUpdateListener = null;
        mDownLabel = null;

        mProgressSprite = null;
        mProgressLabel = null;
    }

    /// <summary>
    /// Builds the UI as soon as the component is added, so the Instance getter hands out a manager
    /// whose widgets already exist.
    /// </summary>
    public void Awake()
    {
        InitUI();
    }
    public void SetProgressActive(bool bActive)
    {
        mProgressSprite.gameObject.SetActive(bActive);
    }
    public void GameStart()
    {
        mDownLabel.text = "游戏启动中";
        mProgress.SetActive(false);
    }

    /// <summary>
    /// LoadUI always ends with this call, so every load starts with empty status text, the numeric
    /// group hidden and the slider showing.
    /// </summary>
    public void GameInit()
    {
        mDownLabel.text = string.Empty;
        mProgress.SetActive(false);

		cSliderObj.SetActive (true);
    }

    public void InitUI()
    {
        // Widget lookup runs once per prefab instance; later calls only reactivate the instance
        // that already exists.
        if (mPreloadUI == null)
        {
            UnityEngine.Object loginUIObj = Resources.Load(cUIPrefabPath) as GameObject;
            mPreloadUI = Instantiate(loginUIObj) as GameObject;

            mBackGround = GameObjectUtil.instance.DeepFind(mPreloadUI, cUIBackGround);
            mProgressRoot = GameObjectUtil.instance.DeepFind(mPreloadUI, cUIProgressRoot);
            // Progress is searched under ProgressRoot, and its Sprite and Label are searched under
            // Progress.
            mProgress = GameObjectUtil.instance.DeepFind(mProgressRoot, cUIProgress);
            mForceUpdate = GameObjectUtil.instance.DeepFind(mPreloadUI, cUIForceUpdate).GetComponent<UIButton>();
            mForceUpdateListener = mForceUpdate.GetComponent<UIEventListener>();
            mDownLabel = GameObjectUtil.instance.DeepFind(mProgressRoot, cUIDownLabel).GetComponent<UILabel>();


            mProgressSprite = GameObjectUtil.instance.DeepFind(mProgress, cUIProgressSprite).GetComponent<UISprite>();
            mProgressLabel = GameObjectUtil.instance.DeepFind(mProgress, cUIProgressLabel).GetComponent<UILabel>();

            mLittleHint = GameObjectUtil.instance.DeepFind(mPreloadUI, cUILittleHint).GetComponent<UISprite>();
            mHintLabel = GameObjectUtil.instance.DeepFind(mPreloadUI, cUIHintLabel).GetComponent<UILabel>();

            cSliderObj = GameObjectUtil.instance.DeepFind(mProgressRoot, cUISlider);
            cSlider = GameObjectUtil.instance.DeepFind(mProgressRoot, cUISlider).GetComponent<UISlider>();
            cSlider.value = 0.0f;

            // For a dynamic font, adds every character of the WordCN text asset to the font
            // texture up front, so hint text can use those glyphs without requesting them later.
            if (mHintLabel.trueTypeFont != null)
            {
                UnityEngine.Object wordCN = Resources.Load("ConstFolder/Txt/WordCN") as TextAsset;
                string text = wordCN.ToString();
                Font trueTypeFont = mHintLabel.trueTypeFont;
                trueTypeFont.RequestCharactersInTexture(text);
            }

            // The screen starts with the numeric group hidden and the slider showing;
            // UpdateProgress moves the slider on every call that passes its null check.
            mProgress.SetActive(false);


            cSliderObj.SetActive(true);
        }
        mPreloadUI.SetActive(true);
    }

    public void LoadUI(bool bShow)
    {
        if (mPreloadUI == null)
        {
            InitUI();
        }
        // A hidden screen is reset to the start of the current band before it is shown again:
        // after SetProgress(0.5f, 1f), the slider reopens at 0.5.
        if (mPreloadUI != null && !mPreloadUI.activeInHierarchy)
        {
            UpdateProgress(null, 0.0f);
            mPreloadUI.SetActive(true);
        }

        // bShow controls only the background; the rest of the screen is shown either way.
        if (mBackGround != null)
        {
            mBackGround.SetActive(bShow);
        }
        GameInit();
    }

    public void CloseUI()
    {
        // Clearing curLoadingTips makes the next tip-based update pick a new tip after the screen
        // reopens.
        if (mPreloadUI != null && mPreloadUI.activeInHierarchy)
        {
            curLoadingTips = string.Empty;
            mHintLabel.text = string.Empty;
            mPreloadUI.SetActive(false);
        }
    }

    /// <summary>
    /// After this the component stays on the game root, but _Instance is null, so the next Instance
    /// access fetches it again through GetComponent, and LoadUI's lazy InitUI rebuilds the prefab.
    /// </summary>
    public void UnLoad()
    {
        mHintLabel.text = string.Empty;
        Reset();
        if (mPreloadUI != null)
        {
            Destroy(mPreloadUI);
            mPreloadUI = null;
        }
        _Instance = null;
    }
    private float _low = 0.0f;
    private float _high = 0.0f;
    public float LowProgress
    {
        get
        {
            return _low;
        }

        set
        {
            // A NaN bound is stored as 0, so it cannot reach the slider through UpdateProgress.
            if (float.IsNaN(value))
            {
                _low = 0.0f;
            }
            else
            {
                _low = value;
            }
        }
    }

    public float HighProgress
    {
        get
        {
            return _high;
        }

        set
        {
            if (float.IsNaN(value))
            {
                _high = 0.0f;
            }
            else
            {
                _high = value;
            }

        }
    }

    /// <summary>
    /// Sets the band that UpdateProgress maps its 0–1 input into; the defaults leave the input as
    /// it is. Neither bound is clamped or ordered.
    /// </summary>
    public void SetProgress(float low = 0.0f, float high = 1.0f)
    {
        LowProgress = low;
        HighProgress = high;
    }



    /// <summary>
    /// Buffer shared by UpdateProgress and LoadingTipsUpdate; each use resets Length to 0 first.
    /// </summary>
    StringBuilder strBuilder = new StringBuilder();
    public void UpdateProgress(object data, float fProgress)
    {
        // Calls made before InitUI, or after UnLoad has cleared the references, return without
        // doing anything.
        if (mProgressSprite == null || mProgressLabel == null || mDownLabel == null || cSlider == null)
        {
            return;
        }


        // Only the top is clamped. With band 0.2–0.6, an input of 0.5 gives 0.2 + 0.4 × 0.5 = 0.4,
        // and an input of 1.5 becomes 1 and gives 0.6. A negative input goes below the band.
        fProgress = fProgress > 1.0f ? 1.0f : fProgress;
        fProgress = LowProgress + ((HighProgress - LowProgress) * fProgress);

        cSlider.value = fProgress;

        // Caller text is followed directly by the whole percent, so 0.4 shows as 40%. Data that is
        // not a string adds nothing before the number.
        if (data != null)
        {
            strBuilder.Length = 0;
            string dLable = data as string;
            strBuilder.Append(dLable);
            strBuilder.Append((int)(fProgress * 100));
            strBuilder.Append("%");
            mHintLabel.text = strBuilder.ToString();
            curLoadingTips = string.Empty;
        }
        else
        {
            // Floors to a whole percent: 0.456 becomes 45.
            LoadingTipsUpdate(Mathf.Floor(fProgress * 100));
        }
    }

    /// <summary>
    /// Tip on screen now; when empty, the next tip-based update fetches a new one by index.
    /// </summary>
    private string curLoadingTips = string.Empty;
    private int currentLoadingTipsIndex = 1;
    public void LoadingTipsUpdate(float pro)
    {
        if (mHintLabel == null)
        {
            return;
        }

        // While a preload is in progress, a fixed message with the percent replaces the tips.
        if (CGameRoot.CurState == EStateType.PreLoad && SingletonO<PreloaderMgr>.Instance.mCurrentPreload)
        {
            mHintLabel.text = "资源加载中,不消耗流量  " + (int)pro + "%";
        }
        else if (TableMgrSys.Instance.haveLoadFinish)
        {
            // A tip is fetched once and kept until caller text or CloseUI clears it, so between
            // updates only the percent changes.
            if (string.IsNullOrEmpty(curLoadingTips))
            {
                int len = currentLoadingTipsIndex++;

                LoadingTipsType type = TableMgrSys.Instance.GetLoadingTipsType(len);


                // The index is read and then advanced. Once index 30 is used the counter reaches
                // 31 and wraps to 0, so requests run 1..30, then 0, 1..30 again.
                currentLoadingTipsIndex = currentLoadingTipsIndex <= 30 ? currentLoadingTipsIndex : 0;

                if (type == null)
                {
                    // Logs the index after it has been advanced, not the one requested.
                    Debug.Log("当前的提示是空 : " + currentLoadingTipsIndex);
                    curLoadingTips = "空位后的投篮是非常精准的噢！";
                }
                else
                {
                    curLoadingTips = type.text;
                }

                strBuilder.Length = 0;
                strBuilder.Append(curLoadingTips);
                strBuilder.Append(" ");
                strBuilder.Append((int)pro);
                strBuilder.Append("%");
                mHintLabel.text = strBuilder.ToString();
            }

            strBuilder.Length = 0;
            strBuilder.Append(curLoadingTips);
            strBuilder.Append(" ");
            strBuilder.Append((int)pro);
            strBuilder.Append("%");
            mHintLabel.text = strBuilder.ToString();
        }
    }

    /// <summary>
    /// Switches to forced-update mode: shows the update button, hides the progress group and routes
    /// the button's click to the GameObject overload below.
    /// </summary>
    public void ForceUpdate()
    {
        mForceUpdate.gameObject.SetActive(true);
        mProgressRoot.SetActive(false);

        mForceUpdateListener.onClick = ForceUpdate;
    }

    public void ForceUpdate(GameObject go)
    {
        // Recursively deletes the cached icon folder under the local cache path before sending the
        // user to the update link.
        string iconDir = Path.Combine(ABPathHelper.LocalCacheDataPath, "resources/icon");
        if (Directory.Exists(iconDir))
        {
            Directory.Delete(iconDir, true);
        }
        OpenForceUpdateUrl();
    }

    /// <summary>
    /// Opens the update link and then quits the application.
    /// </summary>
    public void OpenForceUpdateUrl()
    {
        Application.OpenURL(ApplicationHelper.ForceUpdateUrl);
        Application.Quit();
    }
}
