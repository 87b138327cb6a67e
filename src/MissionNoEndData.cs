/// <summary>
/// Config row of an endless-tower mission (one floor).
/// </summary>
public class MissionNoEndData
{
    public string missionIcon;
    public int order;
    public int rewardType;
    public int rewardValue;
    public int parameter;
    public string missionContent;
}
