public class DLGuideManager : SingletonNoMono<DLGuideManager>
{
    /// <summary>
    /// Whether the tutorial's second group is done.
    /// </summary>
    public bool SectionTwoFinish()
    {
        return DataCenter.Instance.PlayerData.GuideGroup[2] != 0;
    }
}
