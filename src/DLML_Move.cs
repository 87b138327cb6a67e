/// <summary>
/// A DLMonsterLogic subclass that adds nothing of its own.
/// </summary>
public class DLML_Move : DLMonsterLogic
{
}
