/*
 * Guide step 5 teaches a double jump, reusing one timer for three waits. After 3 seconds the timer
 * clears popped buttons and restarts for 1.5 seconds; then the jump button is highlighted and the
 * game paused. The first click resumes play, unhooks itself and rearms the timer for 0.5 seconds,
 * after which the second-jump prompt appears and the click is hooked again. The second click ends
 * the step through the guide panel.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 二段跳
/// </summary>
public class GuidStep5DoubleJump : GuideBase
{
    private UIButton JumpBtn;
    /// <summary>
    /// Counts jump clicks: 1 selects the second-jump prompt on the next expiry, and 2 ends the
    /// step.
    /// </summary>
    private int JumpStep;
    private bool checkStopJump;
    public GuidStep5DoubleJump(UIButton JumpBtn)
    {
        GuideID = 5;
        GroupID = 1;
        NextGuideID = 5;
        JumpStep = 0;
        this.JumpBtn = JumpBtn;
    }

    public override void Start()
    {
        base.Start();
        checkStopJump = false;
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
        // The first expiry only sets checkStopJump and restarts the timer, so the first highlight
        // comes 3 + 1.5 = 4.5 seconds after Start.
        if (!checkStopJump)
        {
            GetPanel<GuidePanel>().UnPopAllButton();
            checkStopJump = true;
            mTimer.SetTotalTime(1.5f);
            mTimer.Reset();
            return;
        }
        if (JumpStep == 0)
        {
            EventTriggerListener.Get(JumpBtn.gameObject).onClick = OnClickDoubleJump;
            ShowPanel<GuidePanel>().StartStep5(JumpBtn.gameObject);
            TimeManager.Instance.GamePause();
        }
        else
        {
            ShowPanel<GuidePanel>().Step5DoubleJump(JumpBtn.gameObject);
            TimeManager.Instance.GamePause();
            EventTriggerListener.Get(JumpBtn.gameObject).onClick = OnClickDoubleJump;
        }
    }

    private void OnClickDoubleJump(GameObject go)
    {
        JumpStep++;
        if (JumpStep < 2)
        {
            GetPanel<GuidePanel>().UnPopAllButton();
            TimeManager.Instance.GameResume();
            mTimer.SetTotalTime(0.5f);
            mTimer.Reset();

            EventTriggerListener.Get(JumpBtn.gameObject).onClick -= OnClickDoubleJump;
        }
        else
        {
            ShowPanel<GuidePanel>().EndStep5();
        }
    }

    public override void Finished()
    {
        base.Finished();
        HidePanel<GuidePanel>();
        TimeManager.Instance.GameResume();
        // Unhooking here covers a finish that happens while the click handler is still attached.
        EventTriggerListener.Get(JumpBtn.gameObject).onClick -= OnClickDoubleJump;
    }
}
