/*
 * Guide step 8 (group 2, next 9) sets the current pass to 2, then the guide panel highlights the
 * start button.
 */
using UnityEngine;

public class GuidStep8StartSecondPass : GuideBase
{
    UIButton startBtn;
    public GuidStep8StartSecondPass(UIButton startBtn)
    {
        GroupID = 2;
        GuideID = 8;
        NextGuideID = 9;
        this.startBtn = startBtn;
    }

    public override void Start()
    {
        base.Start();

        DataCenter.Instance.PassData.curGamePass = 2;
        GuidePanel guidePanel = ShowPanel<GuidePanel>();
        guidePanel.StartStep8(startBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
