/*
 * Loads close-up camera tuning data and exposes it as a game system. SysEnter copies speeds,
 * per-movie-type parameter arrays, curves, screen effect settings and the edit movie type from a
 * CloseUpCameraDataSys component. That component sits either on a DebugMode object that Awake
 * keeps alive, or on a prefab requested through ResourceManager. SysLeave and SysFinalize unload
 * that object and drop the arrays. GetCurrentTypeIndex turns a movie type into an array index, and
 * GetCurrentFadeCameraParm uses it to pick the fade parameters for MatchSys.CurMovieType, so
 * SysEnter must have filled the arrays before any lookup.
 */
using System;
using UnityEngine;

public class CloseUpCameraDataSys : CGameSystem
{
    public float targetMoveSpd = 10;
    public float cameraRotSpd = 10;
    //慢速镜头参数
    public CameraSlowMoveParm[] CloseUpCameraSlowMoveParm = new CameraSlowMoveParm[25];
    //定时镜头参数
    public CustomCameraTimeParm[] CloseUpCameraTimeParm = new CustomCameraTimeParm[25];
    /// <summary>
    /// Indexed by GetCurrentTypeIndex; the 25-slot arrays created here are only initial values,
    /// since SysEnter replaces them with the source component's arrays.
    /// </summary>
    public FadeParm[] CloseUpCameraFadeParms = new FadeParm[25];
    //镜头特效参数
    public ScreenEffectParm CloseUpCameraScreenEffectParm = new ScreenEffectParm();

    /// <summary>
    /// GetCurrentTypeIndex checks this array only for null; its entries are not read anywhere in
    /// this class.
    /// </summary>
    public Cmd.MovieType[] CloseUpCameraTypes;

    public AnimationCurve[] CloseUpCameraAnimationCurves;

    [Tooltip("客户端篡改服务器消息，播放特定回放，达到调试目的")]
    public Cmd.MovieType currentEditMovieType;

    private static CloseUpCameraDataSys _Instance;
    /// <summary>
    /// Resolved lazily from CGameRoot on first access, unless Awake in DebugMode has already stored
    /// a scene instance in _Instance.
    /// </summary>
    public static CloseUpCameraDataSys Instance
    { 
        get 
        { 
            if(_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<CloseUpCameraDataSys>();
            } 
            return _Instance; 
        }
    }

    /// <summary>
    /// Runs the same unload and array clearing as SysLeave; speeds, the screen effect parameter and
    /// currentEditMovieType keep their values.
    /// </summary>
    public override void SysFinalize()
    {
        if(CloseUpCameraDataPrefabGameObject != null)
        {
            ResourceManager.Instance.UnLoad(CloseUpCameraDataPrefabGameObject);
            CloseUpCameraDataPrefabGameObject = null;
        }
        CloseUpCameraSlowMoveParm = null;
        CloseUpCameraTimeParm = null; 
        CloseUpCameraFadeParms = null;
        CloseUpCameraTypes = null; 
        CloseUpCameraAnimationCurves = null;
    }

    public GameObject CloseUpCameraDataPrefabGameObject;

    public bool DebugMode;

    /// <summary>
    /// In DebugMode the scene object becomes the singleton and records its own GameObject as the
    /// data source, which makes a later SysEnter copy from it instead of requesting the asset.
    /// </summary>
    public void Awake()
    {
        if(DebugMode)
        {
            DontDestroyOnLoad(this.gameObject);
            _Instance = this;
            CloseUpCameraDataPrefabGameObject = this.gameObject;
        }
    }

    /// <summary>
    /// Fills this system from a data source and returns false on every path; nothing is copied when
    /// this instance itself has DebugMode set.
    /// </summary>
    public override bool SysEnter()
    {
        if (!DebugMode)
        { 
            // Non-null when a DebugMode object ran Awake, so its component's values, including its
            // DebugMode flag, are copied and the asset request below is skipped.
            if (Instance.CloseUpCameraDataPrefabGameObject != null)
            {
                CloseUpCameraDataPrefabGameObject = Instance.CloseUpCameraDataPrefabGameObject;
                CloseUpCameraDataSys tcloseUpCameraDataPrefabGameObject = CloseUpCameraDataPrefabGameObject.GetComponent<CloseUpCameraDataSys>();
                DebugMode = tcloseUpCameraDataPrefabGameObject.DebugMode;
                targetMoveSpd = tcloseUpCameraDataPrefabGameObject.targetMoveSpd;
                cameraRotSpd = tcloseUpCameraDataPrefabGameObject.cameraRotSpd;
                // Arrays and curves are assigned by reference, so this system and the source
                // component share the same array objects, and an edit through either one is seen
                // by both.
                CloseUpCameraSlowMoveParm = tcloseUpCameraDataPrefabGameObject.CloseUpCameraSlowMoveParm;
                CloseUpCameraTimeParm = tcloseUpCameraDataPrefabGameObject.CloseUpCameraTimeParm;
                CloseUpCameraFadeParms = tcloseUpCameraDataPrefabGameObject.CloseUpCameraFadeParms;
                CloseUpCameraTypes = tcloseUpCameraDataPrefabGameObject.CloseUpCameraTypes;
                CloseUpCameraAnimationCurves = tcloseUpCameraDataPrefabGameObject.CloseUpCameraAnimationCurves;
                CloseUpCameraScreenEffectParm = tcloseUpCameraDataPrefabGameObject.CloseUpCameraScreenEffectParm;
                currentEditMovieType = tcloseUpCameraDataPrefabGameObject.currentEditMovieType;

                Debug.Log("----------这里是closeupCamera调试模式DebugMode:"+ DebugMode);
                return false;
            }

            // Otherwise asks ResourceManager for the CloseUpCameraData asset under
            // effect/EffectBase and copies from its CloseUpCameraDataSys component.
            CloseUpCameraDataPrefabGameObject = ResourceManager.Instance.RGet(@"effect/EffectBase", "CloseUpCameraData", null);
            if(CloseUpCameraDataPrefabGameObject == null) 
            {
                Debug.Log("AB有问题！CloseUpCameraDataPrefabGameObject == null 1");
            }
            CloseUpCameraDataSys tcloseUpCameraDataPrefabGameObject2 = CloseUpCameraDataPrefabGameObject.GetComponent<CloseUpCameraDataSys>();
            if (tcloseUpCameraDataPrefabGameObject2 == null)
            {
                Debug.Log("AB有问题！CloseUpCameraDataPrefabGameObject == null 2");
            }
            targetMoveSpd = tcloseUpCameraDataPrefabGameObject2.targetMoveSpd;
            cameraRotSpd = tcloseUpCameraDataPrefabGameObject2.cameraRotSpd;
            CloseUpCameraSlowMoveParm = tcloseUpCameraDataPrefabGameObject2.CloseUpCameraSlowMoveParm;
            CloseUpCameraTimeParm = tcloseUpCameraDataPrefabGameObject2.CloseUpCameraTimeParm;
            CloseUpCameraFadeParms = tcloseUpCameraDataPrefabGameObject2.CloseUpCameraFadeParms;
            CloseUpCameraTypes = tcloseUpCameraDataPrefabGameObject2.CloseUpCameraTypes;
            CloseUpCameraAnimationCurves = tcloseUpCameraDataPrefabGameObject2.CloseUpCameraAnimationCurves;
            CloseUpCameraScreenEffectParm = tcloseUpCameraDataPrefabGameObject2.CloseUpCameraScreenEffectParm;
            currentEditMovieType = tcloseUpCameraDataPrefabGameObject2.currentEditMovieType;
        }
        return false;
    }

    /// <summary>
    /// After this, GetCurrentTypeIndex logs and returns 0, and GetCurrentFadeCameraParm has no
    /// array to index until SysEnter runs again.
    /// </summary>
    public override void SysLeave()
    {
        if(CloseUpCameraDataPrefabGameObject != null)
        {
            ResourceManager.Instance.UnLoad(CloseUpCameraDataPrefabGameObject);
            CloseUpCameraDataPrefabGameObject = null;
        }
        CloseUpCameraSlowMoveParm = null;
        CloseUpCameraTimeParm = null;
        CloseUpCameraFadeParms = null;
        CloseUpCameraTypes = null;
        CloseUpCameraAnimationCurves = null;
    }

    /// <summary>
    /// Returns the movie type's numeric value minus 400 when it is a defined Cmd.MovieType member,
    /// so 403 gives 3. Undefined values give 0, and so does a null CloseUpCameraTypes after logging
    /// the match scene state.
    /// </summary>
    public int GetCurrentTypeIndex(Cmd.MovieType mMovieType)
    {
        if(CloseUpCameraTypes == null)
        {
            Debug.Log("CloseUpCameraTypes == null");
            Debug.Log("MatchSys CurrentStateIs:" + MatchSys.Instance.matchSceneState);
            return 0;
        }

        // The loop only confirms that the value is defined in the enum; the index comes from the
        // value itself, not from a position in CloseUpCameraTypes.
        foreach (Cmd.MovieType btnChara in Enum.GetValues(typeof(Cmd.MovieType)))
        {
            if(mMovieType == btnChara)
            {
                return (int)btnChara - 400;
            }
        }
        return 0;
    }

    public FadeParm GetCurrentFadeCameraParm()
    {
        // The index must lie within CloseUpCameraFadeParms, otherwise the array access throws
        // IndexOutOfRangeException; with 25 slots, only values 400 through 424 map to an entry.
        int tIndex = GetCurrentTypeIndex(MatchSys.CurMovieType);
        return CloseUpCameraFadeParms[tIndex];
    }

    public Cmd.MovieType GetCurrentEditingMovieType()
    {
        return currentEditMovieType;
    }

}
