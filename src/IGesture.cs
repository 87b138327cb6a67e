/// <summary>
/// Listener that PlayerControlManager tells of each recognised swipe.
/// </summary>
public interface IGesture
{
    void onDoGesture(EGestureType gesture);
}
