/// <summary>
/// Copies myColor into the renderer material's _Color every frame. It also offers two triggers: one
/// fires and clears CutScreenManager.animationEndEvent, and the other shakes the cut-screen camera.
/// </summary>
public class FloatAnimation : UnityEngine.MonoBehaviour
{
	public UnityEngine.Renderer myRenderer;
	public UnityEngine.Color myColor = UnityEngine.Color.white;

	public FloatAnimation()
	{
	}

	private void Update()
	{
		if (!((UnityEngine.Object)this.myRenderer != (UnityEngine.Object)null))
			return;
		// Reading material gives this renderer its own material instance.
		this.myRenderer.material.SetColor("_Color", this.myColor);
	}

	public void TriggerRemoveUI()
	{
		if (CutScreenManager.animationEndEvent != null)
			CutScreenManager.animationEndEvent();
		CutScreenManager.animationEndEvent = (System.Action) null;
	}

	public void TriggerCameraShake()
	{
		SingletonO<CutScreenManager>.Instance.myCutScreenControl.PlayCameraShake();
	}
}
