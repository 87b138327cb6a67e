using UnityEngine;

/// <summary>
/// Owns the role object of the run.
/// </summary>
public class RoleService : SingletonNoMono<RoleService>
{
    private GameObject mRole;

    public void CreateRole(int roleID)
    {
        ClearRole();
        mRole = new GameObject("Role" + roleID);
    }

    public void ClearRole()
    {
        Object.Destroy(mRole);
    }
}
