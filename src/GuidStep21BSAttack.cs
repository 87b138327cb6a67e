/*
 * Guide step 21 (group 1, next 22) waits three seconds of updates, then highlights the attack
 * button and pauses the game. Finishing it resumes the game and hides the guide panel.
 */
using UnityEngine;
using DG.Tweening;

public class GuidStep21BSAttack : GuideBase
{
    private UIButton AtkButton;

    public GuidStep21BSAttack(UIButton AtkButton)
    {
        GuideID = 21;
        GroupID = 1;
        NextGuideID = 22;
        this.AtkButton = AtkButton;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>();

        // This timer advances only through OnUpdate below, which the manager drives each frame
        // while this step is CurGuide.
        mTimer = Timer.CreateTimer(3f, OnTimerFinish);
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
        ShowPanel<GuidePanel>().StartStep21(AtkButton.gameObject);
        TimeManager.Instance.GamePause();
    }

    public override void Finished()
    {
        base.Finished();
        TimeManager.Instance.GameResume();
        HidePanel<GuidePanel>();
    }
}
