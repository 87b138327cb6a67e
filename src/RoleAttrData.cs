/// <summary>
/// Config row of a role at a level (RoleDataHandle.BindIdWithLevel): its score and gold bonuses.
/// </summary>
public class RoleAttrData
{
    public float scoreAdd;
    public float goldAdd;
}
