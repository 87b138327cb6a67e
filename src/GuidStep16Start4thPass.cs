/*
 * Guide step 16 (group 4, next 17) sets the current pass to 4 and the current role to 3101, then
 * the guide panel highlights the start button.
 */
using UnityEngine;

public class GuidStep16Start4thPass : GuideBase
{
    UIButton startBtn;

    public GuidStep16Start4thPass(UIButton startBtn)
    {
        GroupID = 4;
        GuideID = 16;
        NextGuideID = 17;
        this.startBtn = startBtn;
    }

    public override void Start()
    {
        base.Start();

        DataCenter.Instance.PassData.curGamePass = 4;
        DataCenter.Instance.RoleDataHandle.curRoleID = 3101;
        GuidePanel guidePanel = ShowPanel<GuidePanel>();
        guidePanel.StartStep16(startBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
