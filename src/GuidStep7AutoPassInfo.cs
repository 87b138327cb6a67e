/*
 * Guide step 7 (group 2, next 8) opens the pass info panel with data 2 alongside the guide panel's
 * step 7 display.
 */
using UnityEngine;

public class GuidStep7AutoPassInfo : GuideBase
{
    public GuidStep7AutoPassInfo()
    {
        GroupID = 2;
        GuideID = 7;
        NextGuideID = 8;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<PassInfoPanel>(2);
        ShowPanel<GuidePanel>().StartStep7();
    }

    public override void Finished()
    {
        base.Finished();
    }
}
