/// <summary>
/// On Start, collects every MeshRenderer and then every Renderer in this object's hierarchy and
/// walks each array in turn. Neither walk reads or changes anything on the renderers.
/// </summary>
public class AutoResetShader : UnityEngine.MonoBehaviour
{
  private void Start()
  {
    this.ResetShaderName(this.transform);
  }
  
  private void ResetShaderName(UnityEngine.Transform target)
  {
    UnityEngine.MeshRenderer[] componentsInChildren = target.GetComponentsInChildren<UnityEngine.MeshRenderer>();
    if (componentsInChildren != null)
    {
      int index = 0;
      while (index < componentsInChildren.Length)
        ++index;
    }
    UnityEngine.Renderer[] componentsInChildren1 = target.GetComponentsInChildren<UnityEngine.Renderer>();
    if (componentsInChildren1 == null)
      return;

    for (int index = 0; index < componentsInChildren1.Length; ++index)
    {
    }
  }
}
