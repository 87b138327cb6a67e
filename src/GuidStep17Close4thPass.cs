/*
 * Guide step 17 ends group 4: it highlights the close button, and finishing it lets the manager
 * close group 4.
 */
using UnityEngine;

public class GuidStep17Close4thPass : GuideBase
{
    private UIButton closeBtn;
    public GuidStep17Close4thPass(UIButton closeBtn)
    {
        GroupID = 4;
        GuideID = 17;
        NextGuideID = 18;
        IsEndNode = true;
        
        this.closeBtn = closeBtn;
    }

    public override void Start()
    {
        base.Start();
        // When PlayerData.SuperQiangBought is 0, role 3101 is reinitialised and the current role
        // is switched to 1101 before the highlight appears.
        if(DataCenter.Instance.PlayerData.SuperQiangBought == 0)
        {
            ReInitSuperQiang();
        }
        ShowPanel<GuidePanel>().StartStep17(closeBtn.gameObject);
    }

    private void ReInitSuperQiang()
    {
        RoleDataHandle roleData = DataCenter.Instance.RoleDataHandle;
        roleData.ReInitRole(3101);
        roleData.curRoleID = 1101;
        // The edited handle is written back through the DataCenter setter.
        DataCenter.Instance.RoleDataHandle = roleData;
    }

    public override void Finished()
    {
        base.Finished();
    }
}
