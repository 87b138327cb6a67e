/// <summary>
/// Config row of a role: the pet that goes with it.
/// </summary>
public class RoleData
{
    public int changerId;
}
