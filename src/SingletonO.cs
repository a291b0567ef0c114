/// <summary>
/// A plain object created on first use of Instance.
/// </summary>
public class SingletonO<T> where T : class, new()
{
    protected static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
                _instance = new T();
            return _instance;
        }
    }
}
