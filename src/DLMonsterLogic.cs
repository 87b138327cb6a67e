/// <summary>
/// An empty class that DLML_Move uses as its base.
/// </summary>
public class DLMonsterLogic
{
}
