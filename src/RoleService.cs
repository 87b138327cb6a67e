using UnityEngine;

/// <summary>
/// Owns the role object of the run.
/// </summary>
public class RoleService : SingletonNoMono<RoleService>
{
    private GameObject mRole;

    public GameObject CreateRole(int roleID)
    {
        ClearRole();
        mRole = new GameObject("Role" + roleID);
        return mRole;
    }

    public void ClearRole()
    {
        Object.Destroy(mRole);
    }
}
