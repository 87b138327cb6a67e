/*
 * Guide step 20 is the end node of group 5: it highlights the close button, and finishing it lets
 * the manager mark group 5 complete.
 */
using UnityEngine;

public class GuidStep20Close5thPass : GuideBase
{
    UIButton closeBtn;
    public GuidStep20Close5thPass(UIButton closeBtn)
    {
        GroupID = 5;
        GuideID = 20;
        NextGuideID = 21;
        IsEndNode = true;

        this.closeBtn = closeBtn;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep20(closeBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
