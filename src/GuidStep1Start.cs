/*
 * Guide step 1 opens group 1: it sets the current pass to 1, switches the game state to GSGame and
 * immediately finishes itself through the manager.
 */
using UnityEngine;

public class GuidStep1Start : GuideBase
{
    public GuidStep1Start()
    {
        GuideID = 1;
        GroupID = 1;
        NextGuideID = 2;
    }

    public override void Start()
    {
        var passData = DataCenter.Instance.PassData;
        DataCenter.Instance.PassData.curGamePass = 1;
        DataCenter.Instance.PassData = passData;

        // 剧情结束 直接进入关卡引导
        GameStateManager.Instance.ChangeGS<GSGame>();
        GuideManager.Instance.FinishGuide(GuideID);
    }
    public override void Finished()
    {
        base.Finished();
    }
}
