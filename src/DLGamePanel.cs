/// <summary>
/// The in-game page. It starts the tutorial's first in-game step when shown, and while it exists
/// it starts the steps that GuideCheck asks for on its attack and jump buttons.
/// </summary>
public class DLGamePanel : UIBoxBase
{
    private UIButton AtkBtn;
    private UIButton JumpBtn;

    protected override void OnCreate()
    {
        base.OnCreate();
        AtkBtn = GetElement<UIButton>("AtkBtn");
        JumpBtn = GetElement<UIButton>("JumpBtn");
        MessageCenter.Instance.AddListener<object>(BindingDataBase.ClassType.GuideCheck.ToString(), OnGuideCheck);
    }

    protected override void OnShow()
    {
        base.OnShow();
        GuideManager.Instance.StartGuide(new GuidStep2Introduce());
    }

    private void OnGuideCheck(object guideID)
    {
        switch ((int)guideID)
        {
            case 3:
                GuideManager.Instance.StartGuide(new GuidStep3Attack(AtkBtn));
                break;
            case 4:
                GuideManager.Instance.StartGuide(new GuidStep4SingleJump(JumpBtn));
                break;
            case 5:
                GuideManager.Instance.StartGuide(new GuidStep5DoubleJump(JumpBtn));
                break;
        }
    }

    void OnDestroy()
    {
        MessageCenter.Instance.RemoveListener<object>(BindingDataBase.ClassType.GuideCheck.ToString(), OnGuideCheck);
    }
}
