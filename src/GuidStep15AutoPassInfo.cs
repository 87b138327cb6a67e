/*
 * Guide step 15 (group 4, next 16) opens the pass info panel with data 4 and reuses the guide
 * panel's step 7 display.
 */
using UnityEngine;

public class GuidStep15AutoPassInfo : GuideBase
{
    public GuidStep15AutoPassInfo()
    {
        GroupID = 4;
        GuideID = 15;
        NextGuideID = 16;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<PassInfoPanel>(4);
        ShowPanel<GuidePanel>().StartStep7();
    }

    public override void Finished()
    {
        base.Finished();
    }
}
