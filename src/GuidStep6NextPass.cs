/*
 * Guide step 6 ends group 1: it hides the guide panel, then shows it again pointing at the next
 * button. Finishing it lets the manager close group 1.
 */
using UnityEngine;

public class GuidStep6NextPass : GuideBase
{
    private UIButton nextBtn;
    public GuidStep6NextPass(UIButton nextBtn)
    {
        GroupID = 1;
        GuideID = 6;
        NextGuideID = 7;
        IsEndNode = true;

        this.nextBtn = nextBtn;
    }

    public override void Start()
    {
        base.Start();
        HidePanel<GuidePanel>();
        ShowPanel<GuidePanel>().StartStep6(nextBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
