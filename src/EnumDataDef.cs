/// <summary>
/// Holds AudioType, which AudioManager puts in front of each audio object's name.
/// </summary>
public class EnumDataDef
{
    public enum AudioType
    {
        Sound,
        Music
    }
}
