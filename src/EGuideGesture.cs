/// <summary>
/// Names four guide gestures plus None, which is the zero default value.
/// </summary>
public enum EGuideGesture
{
    None,
    GUp,
    GDown,
    GLeft,
    GRight
}
