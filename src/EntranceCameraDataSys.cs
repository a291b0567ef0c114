/*
 * Game system that loads the entrance camera settings and copies them onto itself. EnterFinish
 * takes them from the object already held by Instance if there is one, else loads
 * EntranceCameraDataPrefab from effect/EffectBase; SysLeave and SysFinalize unload that object and
 * clear the cached instance. With DebugMode set in the scene, Awake makes this component the
 * instance and keeps it across scene loads, and the other methods return at once.
 */
using UnityEngine; 

public class EntranceCameraDataSys : CGameSystem {
	static EntranceCameraDataSys _Instance;
	/// <summary>
	/// Resolved lazily from CGameRoot and cached until a leave or finalize clears it.
	/// </summary>
	public static EntranceCameraDataSys Instance 
	{
		get { 
			if (_Instance == null) {
				_Instance = CGameRoot.GetGameSystem<EntranceCameraDataSys>();
			}
			return _Instance;	
		}
	}
	[TooltipAttribute("客户端篡改服务器消息，播放特定回放，达到调试目的")]
	public EntranceType currentEditEntranceType;
	
	public EntranceParm[] EntranceCameraData;
	public bool DebugMode = false;

	public GameObject EntranceCameraDataSysGameObject;

	public override void EnterFinish()
	{
		if(DebugMode)
		{
			return;
		}
		// When Awake ran in debug mode, that object is the data source instead of the prefab.
		if(Instance.EntranceCameraDataSysGameObject!=null)
		{
			EntranceCameraDataSysGameObject = Instance.EntranceCameraDataSysGameObject;
			if(EntranceCameraDataSysGameObject==null)
			{
				Debug.LogError("CloseUpCameraDataPrefab Resources null");
			}
			EntranceCameraDataSys temp =  EntranceCameraDataSysGameObject.GetComponent<EntranceCameraDataSys>();
			
			currentEditEntranceType = temp.currentEditEntranceType;
			EntranceCameraData = temp.EntranceCameraData;
			// DebugMode is copied too, so a source with it set makes SysLeave and SysFinalize skip
			// the unload.
			DebugMode = temp.DebugMode;
		}
		else
		{
			EntranceCameraDataSysGameObject = ResourceManager.Instance.RGet("effect/EffectBase", "EntranceCameraDataPrefab");
			if(EntranceCameraDataSysGameObject==null)
			{
				Debug.LogError("CloseUpCameraDataPrefab Resources null");
				return;
			}
			EntranceCameraDataSys temp =  EntranceCameraDataSysGameObject.GetComponent<EntranceCameraDataSys>();
			
			currentEditEntranceType = temp.currentEditEntranceType;
			EntranceCameraData = temp.EntranceCameraData;
			DebugMode = temp.DebugMode;
		}
	}
	
	public override void SysLeave()
	{
		if(DebugMode)
		{
			return;
		}
		if(EntranceCameraDataSysGameObject!=null)
		{
			ResourceManager.Instance.UnLoad(EntranceCameraDataSysGameObject, false);
			EntranceCameraDataSysGameObject = null;
		}
		EntranceCameraData = null;
		_Instance = null;
	}
	
	public void Awake()
	{
		if(DebugMode)
		{
			DontDestroyOnLoad(this.gameObject);
			_Instance = this;
			_Instance.EntranceCameraDataSysGameObject  = this.gameObject;
		}
	}

	public override void SysFinalize()
	{
		if(DebugMode)
		{
			return;
		}
		if(EntranceCameraDataSysGameObject!=null)
		{
			ResourceManager.Instance.UnLoad(EntranceCameraDataSysGameObject, false);
			EntranceCameraDataSysGameObject = null;
		}
		EntranceCameraData = null;
		_Instance = null;
	}
}
