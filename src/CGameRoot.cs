using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game root: creates every game system once as a component on its object, switches the game
/// between states and runs the entered systems each frame. The game starts in PreLoad.
/// </summary>
public class CGameRoot : MonoBehaviour
{
    public static CGameRoot Instance { get; private set; }
    public static GameObject GameRootObject { get; private set; }
    public static GameObject DynamicRoot;

    /// <summary>
    /// The NGUI root of the start scene, the object named "UI Root"; null when there is none.
    /// </summary>
    public static UIRoot UIRoot
    {
        get
        {
            GameObject uiRoot = GameObject.Find("UI Root");
            return uiRoot != null ? uiRoot.GetComponent<UIRoot>() : null;
        }
    }

    /// <summary>
    /// CurState changes only when every system entering the new state has finished its SysEnterCo;
    /// until then NewState names the state being entered.
    /// </summary>
    public static EStateType CurState { get; private set; }
    public static EStateType NewState { get; private set; }

    /// <summary>
    /// Raised with (newState, oldState) once a state change has finished.
    /// </summary>
    public static event Action<EStateType, EStateType> OnPostStateChange;

    public ChannelType mChannel;
    public bool OpenAnySDKDebug;
    public EGameRootCfgType mConfigType = EGameRootCfgType.Game;
    public float mAnimSpeedFactor = 1.0f;
    public int pushInfoNumber;

    public Vector3 DunkCameraInitPos;
    public Vector3 DunkCameraInitAng;
    public Vector3 DunkCameraTarPos;
    public Vector3 DunkCameraTarAng;
    public float InitToTarTime;
    public float TarWaitTime;
    public float TarToInitTime;
    public Vector3 ShakePos;
    public float ShakePosTime;
    public Vector3 ShakeRot;
    public float ShakeRotTime;

    private List<CGameSystem> mSystems = new List<CGameSystem>();
    private Dictionary<CGameSystem, EStateType[]> mSystemStates = new Dictionary<CGameSystem, EStateType[]>();
    private List<CGameSystem> mEnteredSystems = new List<CGameSystem>();
    private bool mSwitching;

    public ChannelType GetChannel
    {
        get { return mChannel; }
    }

    public static T GetGameSystem<T>() where T : CGameSystem
    {
        if (Instance == null)
            return null;
        for (int i = 0; i < Instance.mSystems.Count; i++)
        {
            T sys = Instance.mSystems[i] as T;
            if (sys != null)
                return sys;
        }
        return null;
    }

    public static void SwitchToState(EStateType state)
    {
        NewState = state;
    }

    void Awake()
    {
        Instance = this;
        GameRootObject = gameObject;
        DontDestroyOnLoad(gameObject);
        CurState = EStateType.PreLoad;
        NewState = EStateType.PreLoad;
        AddSystem<CNetSys>(EStateType.PreLoad, EStateType.Login, EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<CSluaSys>(EStateType.PreLoad, EStateType.Login, EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<BuglySys>();
        AddSystem<TableMgrSys>();
        AddSystem<TempDevelopmentSys>();
        AddSystem<PostProcessSys>();
        AddSystem<YunvaSys>();
        AddSystem<CResourceSys>(EStateType.PreLoad);
        AddSystem<CPreLoadSys>(EStateType.PreLoad);
        AddSystem<CameraSys>(EStateType.Login, EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<CSceneLoadSys>(EStateType.Login, EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<SoundSys>(EStateType.Login, EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<MagicFileSys>(EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<EffectSys>(EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<ShowSkillSys>(EStateType.Initial);
        AddSystem<CloseUpCameraDataSys>(EStateType.Match);
        AddSystem<MVPCameraDataSys>(EStateType.Match);
        AddSystem<EntranceCameraDataSys>(EStateType.Match);
        AddSystem<InputSys>(EStateType.PreMatch, EStateType.Match);
        AddSystem<JoystickSys>(EStateType.PreMatch, EStateType.Match);
        AddSystem<ShootCurveManager>(EStateType.Initial, EStateType.PreMatch, EStateType.Match);
        AddSystem<ShootCurveSpace.ShootCurveNewbie>(EStateType.Match);
        AddSystem<MatchSys>(EStateType.PreMatch, EStateType.Match);
        AddSystem<ReplaySys>(EStateType.Match);
        AddSystem<GuideSys>(EStateType.Match);
    }

    /// <summary>
    /// Systems enter in the order added, each after the one before has finished entering, and leave
    /// in the reverse order, since a system's SysLeave may still use the systems added before it.
    /// One whose SysEnter returns false skips SysEnterCo (and so is not updated) but still leaves,
    /// as the camera data systems unload in SysLeave what their SysEnter loaded.
    /// </summary>
    private void AddSystem<T>(params EStateType[] enableInStates) where T : CGameSystem
    {
        T sys = gameObject.AddComponent<T>();
        mSystems.Add(sys);
        mSystemStates.Add(sys, enableInStates);
        sys.SysInitial();
        CEventMgr.Instance.AddEventMap(sys.GetEventMap());
    }

    void Start()
    {
        StartCoroutine(SwitchStateCo());
    }

    private IEnumerator SwitchStateCo()
    {
        mSwitching = true;
        EStateType oldState = CurState;
        EStateType newState = NewState;

        for (int i = mEnteredSystems.Count - 1; i >= 0; i--)
        {
            Debug.Log("SysLeave " + mEnteredSystems[i].GetType().Name);
            mEnteredSystems[i].SysLeave();
        }
        mEnteredSystems.Clear();

        for (int i = 0; i < mSystems.Count; i++)
        {
            CGameSystem sys = mSystems[i];
            if (Array.IndexOf(mSystemStates[sys], newState) < 0)
                continue;
            sys.EnableInState = newState;
            Debug.Log("SysEnter " + sys.GetType().Name + " in " + newState);
            mEnteredSystems.Add(sys);
            if (sys.SysEnter())
                yield return StartCoroutine(sys.SysEnterCo());
        }
        for (int i = 0; i < mEnteredSystems.Count; i++)
            mEnteredSystems[i].EnterFinish();

        CurState = newState;
        mSwitching = false;
        if (OnPostStateChange != null)
            OnPostStateChange(newState, oldState);
    }

    void Update()
    {
        if (!mSwitching && NewState != CurState)
            StartCoroutine(SwitchStateCo());

        for (int i = 0; i < mEnteredSystems.Count; i++)
        {
            if (mEnteredSystems[i].IsEntered)
                mEnteredSystems[i].SysUpdate();
        }
    }

    void LateUpdate()
    {
        for (int i = 0; i < mEnteredSystems.Count; i++)
        {
            if (mEnteredSystems[i].IsEntered)
                mEnteredSystems[i].SysLateUpdate();
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < mSystems.Count; i++)
        {
            mSystems[i].SysFinalize();
            CEventMgr.Instance.RemoveEventMap(mSystems[i].GetEventMap());
        }
        if (Instance == this)
        {
            Instance = null;
            GameRootObject = null;
            CurState = NewState = EStateType.PreLoad;
        }
    }
}
