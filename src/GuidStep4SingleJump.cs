/*
 * Guide step 4 (group 1, next 5) watches Distance on every update and, once it drops below 134,
 * highlights the jump button and pauses the game.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 单跳
/// </summary>
public class GuidStep4SingleJump : GuideBase
{
    private UIButton JumpBtn;
    public GuidStep4SingleJump(UIButton JumpBtn)
    {
        GuideID = 4;
        GroupID = 1;
        NextGuideID = 5;
        this.JumpBtn = JumpBtn;
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        // No timer is used; the step reacts only to Distance. For example, 133 triggers the
        // highlight and 134 does not.
        if (GameData.Instance.Distance < 134)
        {
            ShowPanel<GuidePanel>().StartStep4(JumpBtn.gameObject);
            TimeManager.Instance.GamePause();
        }
    }

    public override void Finished()
    {
        base.Finished();
        TimeManager.Instance.GameResume();
        HidePanel<GuidePanel>();
        MessageCenter.Instance.Run<object>(BindingDataBase.ClassType.GuideCheck.ToString(), NextGuideID);
    }
}
