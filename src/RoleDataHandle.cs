using System.Collections.Generic;

/// <summary>
/// The roles: the one selected and each role's level (0 or none: locked).
/// </summary>
public class RoleDataHandle
{
    public int curRoleID = 1101;
    public Dictionary<int, int> RoleLevels = new Dictionary<int, int> { { 1101, 1 } };

    public void UnlockRole(int id)
    {
        if (RoleLevels.GetValueOrDefault(id) == 0)
            RoleLevels[id] = 1;
    }

    public void AddRoleLevel(int id, int levels)
    {
        RoleLevels[id] += levels;
    }

    public void ReInitRole(int id)
    {
        RoleLevels[id] = 0;
    }

    /// <summary>
    /// The RoleAttrData key of the role at its level: id * 100 + level.
    /// </summary>
    public int BindIdWithLevel(int id)
    {
        return id * 100 + RoleLevels.GetValueOrDefault(id);
    }
}
