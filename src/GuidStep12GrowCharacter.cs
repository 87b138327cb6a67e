/*
 * Standalone guide step 12 (group 0, next 13) highlights the grow button and takes over its click,
 * so the first press ends the highlight.
 */
using UnityEngine;

public class GuidStep12GrowCharacter : GuideBase
{
    private UIButton GrowBtn;
    public GuidStep12GrowCharacter(UIButton GrowBtn)
    {
        GroupID = 0;
        GuideID = 12;
        NextGuideID = 13;
        this.GrowBtn = GrowBtn;
    }

    public override void Start()
    {
        base.Start();
        
        ShowPanel<GuidePanel>().StartStep12(GrowBtn.gameObject);

        // Assigning onClick replaces any handler already set. OnGrowFinished sets it back to null
        // after one press.
        EventTriggerListener.Get(GrowBtn.gameObject).onClick = OnGrowFinished;
    }
    private void OnGrowFinished(UnityEngine.GameObject go)
    {
        GetPanel<GuidePanel>().EndStep12(GrowBtn.gameObject);

        EventTriggerListener.Get(GrowBtn.gameObject).onClick = null;
    }

    public override void Finished()
    {
        base.Finished();
        HidePanel<GuidePanel>();
    }
}
