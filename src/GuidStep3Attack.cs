/*
 * Guide step 3 (group 1, next 4) waits 1.5 seconds, then highlights the attack button and pauses
 * the game. Finishing it resumes play, hides the guide panel and sends a GuideCheck message for
 * step 4.
 */
using UnityEngine;
using DG.Tweening;

public class GuidStep3Attack : GuideBase
{
    private UIButton AtkButton;

    public GuidStep3Attack(UIButton AtkButton)
    {
        GuideID = 3;
        GroupID = 1;
        NextGuideID = 4;
        this.AtkButton = AtkButton;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>();

        mTimer = Timer.CreateTimer(1.5f, OnTimerFinish);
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
        ShowPanel<GuidePanel>().StartStep3(AtkButton.gameObject);
        TimeManager.Instance.GamePause();
    }

    public override void Finished()
    {
        base.Finished();
        TimeManager.Instance.GameResume();
        HidePanel<GuidePanel>();
        // The GuideCheck message is how the next step id is passed on, because GuideManager never
        // reads NextGuideID itself.
        MessageCenter.Instance.Run<object>(BindingDataBase.ClassType.GuideCheck.ToString(), NextGuideID);
    }
}
