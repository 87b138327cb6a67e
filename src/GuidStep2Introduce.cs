/*
 * Guide step 2 (group 1, next 3) shows the guide panel's introduction 0.2 seconds after starting.
 * On finishing it hides the panel and sends a GuideCheck message for step 3.
 */
using UnityEngine;

public class GuidStep2Introduce : GuideBase
{
    public GuidStep2Introduce()
    {
        GuideID = 2;
        GroupID = 1;
        NextGuideID = 3;
    }

    public override void Start()
    {
        base.Start();
        mTimer = Timer.CreateTimer(0.2f, OnTimerFinish);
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
        // When Distance is exactly 0, the introduction is not shown.
        if (GameData.Instance.Distance == 0)
        {
            return;
        }
        ShowPanel<GuidePanel>().StartStep2();
    }

    public override void Finished()
    {
        base.Finished();
        HidePanel<GuidePanel>();
        MessageCenter.Instance.Run<object>(BindingDataBase.ClassType.GuideCheck.ToString(), NextGuideID);
    }
}
