/*
 * Guide step 13 is the end node of group 3: it highlights the close button, and finishing it lets
 * the manager mark group 3 done.
 */
using UnityEngine;

public class GuidStep13CloseThirdPass : GuideBase
{
    UIButton closeBtn;
    public GuidStep13CloseThirdPass(UIButton closeBtn)
    {
        GroupID = 3;
        GuideID = 13;
        NextGuideID = 14;
        IsEndNode = true;

        this.closeBtn = closeBtn;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep13(closeBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
