/// <summary>
/// A page the scripts only show and hide.
/// </summary>
public class CommonPanel : UIBoxBase
{
}
