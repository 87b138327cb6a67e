using UnityEngine;

public class CameraManager : SingletonNoMono<CameraManager>
{
    private GameCamera mMainCamera;

    /// <summary>
    /// The main camera, made again when the scene lost it.
    /// </summary>
    public GameCamera pMainCamera
    {
        get
        {
            if (mMainCamera == null)
            {
                GameObject go = new GameObject("MainCamera");
                go.AddComponent<Camera>();
                mMainCamera = go.AddComponent<GameCamera>();
            }
            return mMainCamera;
        }
    }
}
