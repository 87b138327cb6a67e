/*
 * Standalone guide step 19 (group 0, next 20) highlights a food element, which is a UIElement
 * rather than a button, and hides the guide panel when finished.
 */
using UnityEngine;

public class GuidStep19GrowPet : GuideBase
{
    private UIElement FoodBtn;
    public GuidStep19GrowPet(UIElement FoodBtn)
    {
        GroupID = 0;
        GuideID = 19;
        NextGuideID = 20;
        this.FoodBtn = FoodBtn;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep19(FoodBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
        HidePanel<GuidePanel>();
    }
}
