/// <summary>
/// On Awake, strips the scene down. It destroys each listed object, then every GameObject holding a
/// Light found by FindObjectsOfType, and then unloads unused assets and forces a garbage
/// collection. Last, it turns off shadow casting, shadow receiving and light probes on
/// MeshRenderers below this object.
/// </summary>
public class DisableSceneObject : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] mAllObjects;
  
  private void Awake()
  {
    if (this.mAllObjects != null && this.mAllObjects.Length > 0)
    {
      for (int index = 0; index < this.mAllObjects.Length; ++index)
      {
        if ((UnityEngine.Object) this.mAllObjects[index] != (UnityEngine.Object) null)
          UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this.mAllObjects[index]);
      }
    }
    this.DisableLights();
    // Unloading runs after the immediate destroys, so assets that only the destroyed objects used
    // can be freed.
    UnityEngine.Resources.UnloadUnusedAssets();
    System.GC.Collect();
    this.DisableShadow();
  }
  
  private void DisableLights()
  {
    foreach (UnityEngine.Object objectsOfType in UnityEngine.Object.FindObjectsOfType(typeof (UnityEngine.Light)))
    {
      UnityEngine.Light light = (UnityEngine.Light) objectsOfType;
      if ((UnityEngine.Object) light != (UnityEngine.Object) null)
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) ((UnityEngine.Component) light).gameObject);
    }
  }
  
  private void DisableShadow()
  {
    UnityEngine.MeshRenderer[] componentsInChildren = this.gameObject.GetComponentsInChildren<UnityEngine.MeshRenderer>();
    if (componentsInChildren == null || componentsInChildren.Length <= 0)
      return;

    for (int index = 0; index < componentsInChildren.Length; ++index)
    {
      ((UnityEngine.Renderer)componentsInChildren[index]).receiveShadows = false;
      ((UnityEngine.Renderer)componentsInChildren[index]).shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
      ((UnityEngine.Renderer)componentsInChildren[index]).useLightProbes = false;
    }
  }
}
