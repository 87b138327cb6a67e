using UnityEngine;

/// <summary>
/// Owns the environment of the run: its road.
/// </summary>
public class EnvironmentManager : SingletonNoMono<EnvironmentManager>
{
    private StaticRoad mRoad;

    public void CreateEnvironment()
    {
        ReleaseEnvironment();
        mRoad = new GameObject("Environment").AddComponent<StaticRoad>();
    }

    public void ReleaseEnvironment()
    {
        if (mRoad != null)
            Object.Destroy(mRoad.gameObject);
    }
}
