/// <summary>
/// Config row of an activity: its explanation text.
/// </summary>
public class DLActivityData
{
    public string explanation;
}
