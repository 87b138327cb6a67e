/// <summary>
/// Event gesture package.
/// Event gesture package is filled in Story gesture event, Used to store the motion type user needed.
/// </summary>
public enum EGestureType
{
    /// <summary>
    /// None is 0 and the default; DoubleTap has no counterpart in EGuideGesture.
    /// </summary>
    None,		//当Pop up颜色则为None
    Up,
    Down,
    Left,
    Right,
    DoubleTap
}
