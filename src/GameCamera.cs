using UnityEngine;

/// <summary>
/// The game's main camera object.
/// </summary>
public class GameCamera : MonoBehaviour
{
    public Camera pCamera
    {
        get { return GetComponent<Camera>(); }
    }
}
