/// <summary>
/// Global game values.
/// </summary>
public class DLGameGlobalData : SingletonNoMono<DLGameGlobalData>
{
    /// <summary>
    /// How much phone credit (and how many totems) can be collected for an exchange.
    /// </summary>
    public int maxRMBtoexchange = 50;

    /// <summary>
    /// Hit points a row of the HP bar holds.
    /// </summary>
    public int hpRowMax = 5;
}
