/*
 * Game system holding MVP camera settings with the same load-and-copy pattern as the entrance
 * camera data: SysEnter copies the camera type, the ShowMVPParm array and DebugMode from an object
 * already held by Instance, or from MVPCameraDataPrefab in effect/MatchEffect, and returns false
 * on every path. In debug mode Awake registers this component and keeps it across scene loads, and
 * leave and finalize then do nothing; otherwise they unload the object and clear the instance.
 */
using UnityEngine; 

public class MVPCameraDataSys : CGameSystem {
	static MVPCameraDataSys _Instance;
	public static MVPCameraDataSys Instance {
		get {
			if (_Instance == null) {
				_Instance = CGameRoot.GetGameSystem<MVPCameraDataSys>();
			}
			return _Instance;
		}
	}

	public GameObject MVPCameraDataSysGameObject;

    public MVPCameraType currentEditMVPCameraType;

    public ShowMVPParm[] CurMVPCameraData;

	public bool DebugMode = false;

	public override bool SysEnter()
	{
		if(DebugMode)
		{
			return false;
		}
		// Set when Awake ran in debug mode.
		if(Instance.MVPCameraDataSysGameObject != null)
		{
			MVPCameraDataSysGameObject = Instance.MVPCameraDataSysGameObject;
			if(MVPCameraDataSysGameObject == null)
			{
				Debug.LogWarning("MVPCameraDataPrefab Resources null");
			}
			MVPCameraDataSys temp =  MVPCameraDataSysGameObject.GetComponent<MVPCameraDataSys>();
			
			currentEditMVPCameraType = temp.currentEditMVPCameraType;
			CurMVPCameraData = temp.CurMVPCameraData;
			DebugMode = temp.DebugMode;
            Debug.Log("----------这里是MVPCamera调试模式DebugMode:"+DebugMode);
			return false;
		}
		
		// Loaded only when no such object exists; a failed load logs a warning and leaves the data
		// fields as they were.
		MVPCameraDataSysGameObject = ResourceManager.Instance.RGet("effect/MatchEffect", "MVPCameraDataPrefab");
		if(MVPCameraDataSysGameObject == null)
		{
			Debug.LogWarning("MVPCameraDataPrefab Resources null");
			return false;
		}
		MVPCameraDataSys temp1 =  MVPCameraDataSysGameObject.GetComponent<MVPCameraDataSys>();
		
		currentEditMVPCameraType = temp1.currentEditMVPCameraType;
		CurMVPCameraData = temp1.CurMVPCameraData;
		DebugMode = temp1.DebugMode;

		return false;
	}

	public override void SysLeave()
	{
		if(DebugMode)
		{
			return;
		}
		if(MVPCameraDataSysGameObject != null)
		{
			ResourceManager.Instance.UnLoad(MVPCameraDataSysGameObject,false);
			MVPCameraDataSysGameObject = null;
		}
		MVPCameraDataSysGameObject = null;
		_Instance = null;
		CurMVPCameraData = null;
	}

	public void Awake()
	{
		if(DebugMode)
		{
			DontDestroyOnLoad(this.gameObject);
			_Instance = this;
            MVPCameraDataSysGameObject = this.gameObject;
		}
	}

	public override void SysFinalize()
	{
		if(DebugMode)
		{
			return;
		}
		if(MVPCameraDataSysGameObject!=null)
		{
			ResourceManager.Instance.UnLoad(MVPCameraDataSysGameObject, false);
			MVPCameraDataSysGameObject = null;
		}
		MVPCameraDataSysGameObject = null;
		// Unlike SysLeave, this keeps CurMVPCameraData.
		_Instance = null; 
	}
}
