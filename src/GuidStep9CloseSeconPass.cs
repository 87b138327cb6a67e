/*
 * Guide step 9 ends group 2: it highlights the close button, and finishing it lets the manager
 * record group 2 as complete.
 */
using UnityEngine;

public class GuidStep9CloseSeconPass : GuideBase
{
    UIButton closeBtn;

    public GuidStep9CloseSeconPass(UIButton closeBtn)
    {
        GroupID = 2;
        GuideID = 9;
        NextGuideID = 10;
        IsEndNode = true;

        this.closeBtn = closeBtn;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep9(closeBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
