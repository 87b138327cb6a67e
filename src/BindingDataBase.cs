public class BindingDataBase
{
    /// <summary>
    /// Message names; GuideCheck asks the pages to start the guide step it carries.
    /// </summary>
    public enum ClassType
    {
        GuideCheck
    }
}
