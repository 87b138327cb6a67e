/*
 * Guide step 22 (group 1) waits 3.5 seconds and asks the battle panel to show its skill if that
 * panel exists. It then highlights the attack button and pauses the game.
 */
using UnityEngine;

public class GuidStep22BSAttack : GuideBase
{
    private UIButton AtkButton;

    public GuidStep22BSAttack(UIButton AtkButton)
    {
        GuideID = 22;
        GroupID = 1;
        // The next step is 5, so finishing sends a GuideCheck message carrying 5. This points back
        // to the double jump step rather than on to 23.
        NextGuideID = 5;
        this.AtkButton = AtkButton;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>();

        mTimer = Timer.CreateTimer(3.5f, OnTimerFinish);
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        if (mTimer != null)
        {
            mTimer.Update(deltaTime);
        }
    }

    private void OnTimerFinish(ParamTable table)
    {
        BattleSpacePanel panel = GetPanel<BattleSpacePanel>();
        if(null != panel)
        {
            panel.ShowSkill();
        }
        ShowPanel<GuidePanel>().StartStep22(AtkButton.gameObject);
        TimeManager.Instance.GamePause();
    }

    public override void Finished()
    {
        base.Finished();
        TimeManager.Instance.GameResume();
        HidePanel<GuidePanel>();
        MessageCenter.Instance.Run<object>(BindingDataBase.ClassType.GuideCheck.ToString(), NextGuideID);
    }
}
