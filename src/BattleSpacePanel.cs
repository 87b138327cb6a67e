/// <summary>
/// The battle-space page; its skill button stays hidden until the tutorial shows it.
/// </summary>
public class BattleSpacePanel : UIBoxBase
{
    private UIButton SkillBtn;

    protected override void OnCreate()
    {
        base.OnCreate();
        SkillBtn = GetElement<UIButton>("SkillBtn");
        SkillBtn.Hide();
    }

    public void ShowSkill()
    {
        SkillBtn.Show();
    }
}
