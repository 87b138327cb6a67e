/*
 * Standalone guide step 10 (group 0, next 11) that points the guide panel at the supplied sign
 * button.
 */
using UnityEngine;

/// <summary>
/// 签到
/// </summary>
public class GuidStep10SignDaily : GuideBase
{
    private UIButton SignBtn;

    public GuidStep10SignDaily(UIButton BtnClick)
    {
        //重新触发主界面的引导
        GroupID = 0;

        GuideID = 10;
        NextGuideID = 11;
        SignBtn = BtnClick;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep10(SignBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
        // The main panel is hidden and shown again after the step finishes, and the guide panel is
        // hidden in between, so the main panel ends on screen.
        HidePanel<MainPanel>();
        HidePanel<GuidePanel>();
        ShowPanel<MainPanel>();
    }
}
