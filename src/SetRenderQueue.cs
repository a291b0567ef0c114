/// <summary>
/// On Start, sets the render queue of the material on every Renderer under this object to Value.
/// The default of 3100 sorts after Unity's standard transparent queue of 3000.
/// </summary>
public class SetRenderQueue : UnityEngine.MonoBehaviour
{
  
	public int Value = 3100;

  private void Start()
  {
    UnityEngine.MeshRenderer[] componentsInChildren = ((UnityEngine.Component) this.transform).GetComponentsInChildren<UnityEngine.MeshRenderer>();
    if (componentsInChildren != null)
    {
      for (int index = 0; index < componentsInChildren.Length; ++index)
        ((UnityEngine.Renderer)componentsInChildren[index]).material.renderQueue = this.Value;
    }
    // MeshRenderers are Renderers too, so they receive the same value a second time. Reading
    // material creates a material instance for each renderer.
    UnityEngine.Renderer[] componentsInChildren1 = ((UnityEngine.Component) this.transform).GetComponentsInChildren<UnityEngine.Renderer>();
    if (componentsInChildren1 == null)
      return;

    for (int index = 0; index < componentsInChildren1.Length; ++index)
      componentsInChildren1[index].material.renderQueue = this.Value;
  }
}
