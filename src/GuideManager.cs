/*
 * Singleton that starts guide steps, ticks the current one each frame and records completion in
 * PlayerData. Steps in groups are saved per group through their end node, while group 0 steps are
 * saved one by one in FinishedGuides.
 */
using System.Collections.Generic;
using DG.Tweening;
using System;

//新手引导管理，原则是注册 guide 类，然后mgr 触发调用
public class GuideManager : SystemBase
{
    private static GuideManager mInstance;

    /// <summary>
    /// Keyed by GuideID. FinishGuide ignores any id that StartGuide did not register here.
    /// </summary>
    private Dictionary<int, IGuide> GuideDic;   //正在进行的引导map

    private static object _lock = new object();
    public static GuideManager Instance
    {
        get
        {
            lock (_lock)
            {
                if (mInstance == null)
                {
                    mInstance = new GuideManager();
                }
            }

            return mInstance;
        }
    }

    protected override void OnSystemInit()
    {
        base.OnSystemInit();
        // pd must be set here before StartGuide or FinishGuide runs, and SaveStep writes it back
        // through the DataCenter setter.
        pd = DataCenter.Instance.PlayerData;
        GuideDic = new Dictionary<int, IGuide>();
    }

    public IGuide CurGuide { get; set; }

    private PlayerData pd;

    public void StartGuide(IGuide guide)
    {
        // For example, a group 3 step starts only when GuideGroup[3] is absent or 0 and
        // GuideGroup[2] is nonzero. Groups 0 and 1 skip the previous-group check.
        int groupID = guide.GroupID;

        //检查是否已完成
        if (pd.FinishedGuides.Contains(guide.GuideID))
            return;
        //检查是否需要前置的分组已完成
        if (pd.GuideGroup.ContainsKey(groupID) && pd.GuideGroup[groupID] != 0)
        {
            return;
        }
        else if (groupID > 1 && pd.GuideGroup[groupID - 1] == 0)
        {
            return;
        }
        //开始引导
        CurGuide = guide;
        // Starting an already registered step again changes CurGuide but keeps the existing map
        // entry.
        if (!GuideDic.ContainsKey(guide.GuideID))
            GuideDic.Add(guide.GuideID, guide);
        guide.Start();
        SystemCaller.Instance.OnEvent("useract", "guide", "1");
    }

    public void FinishGuide(int guideID)
    {
        if (!GuideDic.ContainsKey(guideID))
            return;
        IGuide guide = GuideDic[guideID];
        //检查是否单独引导
        if (guide.GroupID == 0)
        {
            if (pd.FinishedGuides.Contains(guideID))
                return;
            // A group 0 step is saved to FinishedGuides right here, so a second FinishGuide for it
            // returns early.
            FinishSingleGuide(guideID);
        }
        //检查引导分组是否已经完成
        if (pd.GuideGroup.ContainsKey(guide.GroupID) && pd.GuideGroup[guide.GroupID] != 0)
        {
            return;
        }
        //完成当前引导
        guide.Finished();
        // Only the step flagged IsEndNode closes its group; other steps in the group are not saved.
        if (guide.IsEndNode)
            FinishGuideGroup(guide.GroupID);
        GuideDic.Remove(guideID);
        SystemCaller.Instance.OnEvent("useract", "guide", "2");

    }

    private void FinishGuideGroup(int GroupID)
    {
        pd.GuideGroup[GroupID] = 1;
        SaveStep();
    }

    private void FinishSingleGuide(int GuideID)
    {
        pd.FinishedGuides.Add(GuideID);
        SaveStep();
    }

    protected override void OnSystemUpdate(float deltaTime)
    {
        base.OnSystemUpdate(deltaTime);

        if (CurGuide != null)
        {
            CurGuide.Update(deltaTime);
        }
    }

    private void SaveStep()
    {
        DataCenter.Instance.PlayerData = pd;
    } 
}
