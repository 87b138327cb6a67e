/*
 * Creates a camera on its own object and a render texture for that camera to draw into, identified
 * by the id its creator passes in. The set-only properties write each value straight onto the
 * camera or its transform, so changes take effect at once. Only the position can also be read
 * back. Release destroys the camera's object and frees the texture.
 */
using UnityEngine;

/// <summary>
/// A camera object that renders into its own render texture; the p-properties pass through to the
/// camera.
/// </summary>
public class RenderTexObj
{
    public int pId { get; private set; }
    public Camera pCamera { get; private set; }
    public RenderTexture pRenderTexture { get; private set; }

    public RenderTexObj(int id, int width, int height)
    {
        pId = id;
        // The 16 requests a 16-bit depth buffer, so models drawn into the texture are still
        // depth-tested.
        pRenderTexture = new RenderTexture(width, height, 16);
        pCamera = new GameObject("RenderTexCamera" + id).AddComponent<Camera>();
        pCamera.targetTexture = pRenderTexture;
    }

    public CameraClearFlags pClearFlags { set { pCamera.clearFlags = value; } }
    public Color pCameraColor { set { pCamera.backgroundColor = value; } }
    public int pCullingMask { set { pCamera.cullingMask = value; } }
    public bool pCameraOrthographic { set { pCamera.orthographic = value; } }
    public float pCameraOrthographicSize { set { pCamera.orthographicSize = value; } }
    public float pCameraNear { set { pCamera.nearClipPlane = value; } }
    public float pCameraFar { set { pCamera.farClipPlane = value; } }

    public Vector3 pCameraPosition
    {
        get { return pCamera.transform.position; }
        set { pCamera.transform.position = value; }
    }

    public Vector3 pCameraEulerAngles { set { pCamera.transform.eulerAngles = value; } }

    /// <summary>
    /// Destroy removes the camera object, and Release frees the texture's GPU memory.
    /// </summary>
    public void Release()
    {
        Object.Destroy(pCamera.gameObject);
        pRenderTexture.Release();
    }
}
