/// <summary>
/// Tracks the resources each scene holds. Nothing is tracked yet.
/// </summary>
public class ResourceAnalyseManager : SingletonO<ResourceAnalyseManager>
{
    public void EnterScene()
    {
    }
}
