/// <summary>
/// Plays a one-shot cut-screen animation on its own GameObject, which survives scene loads.
/// PlayCutScreenAnimation activates the object and fires the Animator trigger Start. Invoke then
/// closes the loading UI and the Lua team loading panel after 0.63 s, and hides the object again
/// after 1.5 s.
/// </summary>
public class CutScreenControl : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animator myAnimator;
	public UnityEngine.Camera myCamera;
	private UnityEngine.GameObject _myGameObject;
	private SLua.LuaFunction _teamGameLoadingCloseFunc;

	public CutScreenControl()
	{
	}

	private void Awake()
	{
		this._myGameObject = ((UnityEngine.Component)this).gameObject;
		UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)this._myGameObject);
	}

	private void OnEnable()
	{
	}

	public void PlayCutScreenAnimation()
	{
		// An object that is already active is left alone, so overlapping requests neither restart
		// the animation nor stack timers.
		if (this._myGameObject.activeSelf)
			return;
		this._myGameObject.SetActive(true);
		this.PlayAnimation();
	}

	public void PlayCameraShake()
	{
		CameraSys.Instance.PlayCameraShakeForCutScreen(this.myCamera);
	}

	private void PlayAnimation()
	{
		this.myAnimator.SetTrigger("Start");
		// Invoke finds methods by name, so renaming SetActiveToFalse or CloseSceneLoadPanel stops
		// these timers from reaching them.
		this.Invoke("SetActiveToFalse", 1.5f);
		this.Invoke("CloseSceneLoadPanel", 0.63f);
	}

	private void SetActiveToFalse()
	{
		this._myGameObject.SetActive(false);
	}

	private SLua.LuaFunction teamGameLoadingCloseFunc
	{
		get
		{
			if ((SLua.LuaVar)this._teamGameLoadingCloseFunc == (SLua.LuaVar)null)
			{
				this._teamGameLoadingCloseFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.TeamGameLoadingClose");
			}
			return this._teamGameLoadingCloseFunc;
		}
	}

	private void CloseSceneLoadPanel()
	{
		LoadingUIManager.Instance.CloseUI();
		if ((SLua.LuaVar)this.teamGameLoadingCloseFunc == (SLua.LuaVar)null)
			return;
		this.teamGameLoadingCloseFunc.call();
	}
}
