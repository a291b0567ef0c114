/// <summary>
/// Gives static access to a single CutScreenControl, loaded on demand from CutScreenRoot under
/// Effect/MatchPVP. The instance is parked at (1000,1000,1000) and deactivated until played.
/// animationEndEvent is a static hook that FloatAnimation.TriggerRemoveUI fires and then clears.
/// </summary>
[CustomLuaClassAttribute]
public class CutScreenManager : SingletonO<CutScreenManager>
{
	private CutScreenControl _myCutScreenControl;
	public static System.Action animationEndEvent;

	public static void PlayCutScreenAnimation()
	{
		if (!((UnityEngine.Object)SingletonO<CutScreenManager>.Instance.myCutScreenControl != (UnityEngine.Object)null))
			return;
		SingletonO<CutScreenManager>.Instance.myCutScreenControl.PlayCutScreenAnimation();
	}

	public CutScreenControl myCutScreenControl
	{
		get
		{
			// A failed load leaves the field null, so the next read tries again and
			// PlayCutScreenAnimation does nothing in the meantime.
			if ((UnityEngine.Object)this._myCutScreenControl == (UnityEngine.Object)null)
			{
				UnityEngine.GameObject gameObject = ResourceManager.Instance.RGet("Effect/MatchPVP", "CutScreenRoot", null);
				if ((UnityEngine.Object)gameObject != (UnityEngine.Object)null)
				{
					gameObject.transform.position = new UnityEngine.Vector3(1000f, 1000f, 1000f);
					this._myCutScreenControl = gameObject.GetComponent<CutScreenControl>();
					gameObject.SetActive(false);
				}
			}
			return this._myCutScreenControl;
		}
	}
}
