/// <summary>
/// A plain (non-MonoBehaviour) singleton, created on first access.
/// </summary>
public class SingletonNoMono<T> where T : new()
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new T();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Starts a fresh instance; what the old one held is dropped.
    /// </summary>
    public static void Renew()
    {
        mInstance = new T();
    }
}
