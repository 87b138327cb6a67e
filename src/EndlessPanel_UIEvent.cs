/*
 * Drives the endless tower panel at runtime. Each show keeps any selected task ID or takes the
 * saved one, spawns the idle models, then builds the task items from the player's endless state,
 * lays them out, fills the detail board and shows the scores. That order matters, since layout
 * needs the built list and the board needs the selected item. Clicking a task moves the selection;
 * claiming pays the reward, marks the task state 3 and redraws the board.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;
using DG.Tweening;

public partial class EndlessPanel : UIBoxBase
{
    void OnClickGain(GameObject go)
    {
        // GainReward sets the state to 3 first, so the board redraw that follows hides the claim
        // button and shows the gained tag.
        GainReward();
        SetTaskBoard();
    }
    //领取关卡奖励
    private void GainReward()
    {
        int endlessTaskID = curSelectTask.id;
        int rewardType = ConfigDataT<MissionNoEndData>.dataMap[endlessTaskID].rewardType;
        int rewardNum = ConfigDataT<MissionNoEndData>.dataMap[endlessTaskID].rewardValue;

        //发放奖励
        //任务奖励的类型、数目
        DataCenter.Instance.PlayerData.AllAdd(rewardType, rewardNum);

        //领取奖励的界面弹窗
        Dictionary<int, int> rewardPropDic = new Dictionary<int, int>();
        rewardPropDic.Add(rewardType, rewardNum);
        GetPropContextInfo context = new GetPropContextInfo(rewardPropDic, "Image/DailyPanel/", "TitleCongratulationsGet");
        DLGetPropPanel panel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<DLGetPropPanel>(context);
        //显示材料仓库界面
        if (null != panel)
        {
            panel.Show();
        }

        //领取完毕，标记任务
        FinishEndlessTask();
    }

    //无尽界面关卡奖励领取完毕
    //任务状态变成奖励已领取
    public void FinishEndlessTask()
    {
        // State 3 is written only for IDs already in EndlessState; the player data is then
        // assigned back to DataCenter.
        PlayerData pData = DataCenter.Instance.PlayerData;
        int TaskId = curSelectTask.id;
        if (pData.EndlessState.ContainsKey(TaskId))
        {
            pData.EndlessState[TaskId] = 3;
        }
        DataCenter.Instance.PlayerData = pData;
    }

    //面板初始化
    protected override void OnShow()
    {
        base.OnShow();
        //数据初始化
        //当前任务ID初始化
        if(0 == curSelectTaskID)
        {
            curSelectTaskID = DataCenter.Instance.PlayerData.curEndlessTaskID;
        }

        //当前货币等信息显示初始化
        CommonPanel commonPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<CommonPanel>();
        if (null != commonPanel)
        {
            commonPanel.Show();
        }

        //立绘初始化
        IdleUnit = new RenderIdleUnit(IdleRawImg);
        //当前英雄标识
        int heroID = DataCenter.Instance.RoleDataHandle.curRoleID;
        // Existing idle models are cleared before the hero, its paired pet from RoleData.changerId
        // and a fixed companion ID are added at their offsets.
        IdleUnit.ClearIdles(-1.35f);
        var heroIdle = IdleUnit.AddIdle(heroID, new Vector3(-0.6f, 0.0f, 0.0f));
        heroIdle.SetTrigger("ShowTrigger");
        //英雄搭配珍兽标识
        int pet = ConfigDataT<RoleData>.dataMap[heroID].changerId;
        var petIdle = IdleUnit.AddIdle(pet, new Vector3(0.34f, 0.0f, 3.0f));
        petIdle.SetTrigger("ShowTrigger");
        //无尽之塔的搭配角色标识
        int endlessCarryID = 50001;
        var carryIdle = IdleUnit.AddIdle(endlessCarryID, new Vector3(0.9f, 0.4f, 0.0f));
        carryIdle.SetTrigger("ShowTrigger");

        //UI元素初始化
        //立绘显示
        IdleRawImg.Show();

        //任务列表的初始化
        InitTower();
        SortTowerTasks();

        //任务详情界面
        SetTaskBoard();

        //无尽分数界面
        SetScore();
    }

    void InitTower()
    {
        //塔重置
        PlayerData pData = DataCenter.Instance.PlayerData;
        TowerTasks.Clear();
        foreach (var pair in pData.EndlessState)
        {
            // Each item is added from the TaskItem template, named TaskItem plus its config order,
            // and the one whose ID matches curSelectTaskID becomes the selected item.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("TaskItem{0}", ConfigDataT<MissionNoEndData>.dataMap[pair.Key].order);
            var task = AddElement<UITaskItem>(TaskItem.gameObject, sb.ToString());
            task.SetTaskState(pair.Key, pair.Value);
            if (task.id == curSelectTaskID)
            {
                curSelectTask = task;
                task.SetTaskSelect(true);
            }
            task.onTaskClick = OnClickTask;
            task.Show();
            TowerTasks.Add(task);
        }
    }

    //动态元素的滚动条排序
    void SortTowerTasks()
    {
        float contentHeights = 0;
        for (int i = 0; i < TowerTasks.Count; i++)
        {
            float height = TowerTasks[i].rectTransform.rect.height;
            contentHeights += height;
        }
        // Total height is every item height plus Space between neighbours: three 100-high items
        // with Space 20 give 340, in a content fixed 300 wide.
        contentHeights += Space * (TowerTasks.Count - 1);
        contentRect.sizeDelta = new Vector2(300, contentHeights);
        //元素的定位
        //遍历滚动条容器来订阅TaskItem元素
        Vector3 pos = new Vector3(175, -contentRect.rect.height - Space, 0);
        int HeightIdx = 0;
        for (int i = 0; i < TowerTasks.Count; i++)
        {
            float height = TowerTasks[i].rectTransform.rect.height;
            TowerTasks[i].rectTransform.localPosition = pos + Vector3.up * (height / 2 + Space);
            if (TowerTasks[i].id == curSelectTaskID)
            {
                // The scroll position is the selected index minus one over the item count, e.g.
                // index 3 of 5 gives 2/5 = 0.4; with no match it stays 0.
                HeightIdx = i - 1;
            }
            pos = TowerTasks[i].rectTransform.localPosition + Vector3.up * height / 2;
        }

        //滚动条刷新
        TowerScroll.verticalNormalizedPosition = (float)HeightIdx / TowerTasks.Count;
    }

    void SetTaskBoard()
    {
        if (null == curSelectTask)
        {
            Debug.LogError("No Such Endless Task!");
            return;
        }
        int curTaskID = curSelectTask.id;
        //TaskBoard状态由entless数据管理, int整数表示 0：未解锁 1：正在进行 2：完成 3：暗结束，奖励领取
        int curTaskStatus = DataCenter.Instance.PlayerData.EndlessState[curTaskID];
        // States above 1 show a full slider; otherwise progress is CurEndlessTaskCnt over the
        // config parameter, capped at 1, so 3 of 10 gives 0.3 and 15 of 10 gives 1.
        if(curTaskStatus > 1)
        {
            TaskSlider.value = 1.0f;
        }
        else
        {
            //请求进度和目标进度见策划表
            int parameter = ConfigDataT<MissionNoEndData>.dataMap[curTaskID].parameter;
            int CurTaskCnt = DataCenter.Instance.PlayerData.CurEndlessTaskCnt;
            float ProgressRatio = ((float)CurTaskCnt) / parameter;
            TaskSlider.value = ProgressRatio > 1.0f ? 1.0f : ProgressRatio;
        }
        //任务要求描述
        TaskDsc.SetText(ConfigDataT<MissionNoEndData>.dataMap[curTaskID].missionContent);
        //领取奖励种类和数量描述
        int rewardType = ConfigDataT<MissionNoEndData>.dataMap[curTaskID].rewardType;
        int rewardNum = ConfigDataT<MissionNoEndData>.dataMap[curTaskID].rewardValue;
        StringBuilder rewardSprite = new StringBuilder();
        rewardSprite.AppendFormat("Image/CommonIcon/{0}", rewardType);
        RewType.SetSprite(ObjectLoader.GetSpriteBySpriteHolder(rewardSprite.ToString()));
        RewValue.SetText("x" + rewardNum.ToString());

        //设置：奖励领取按钮
        GainedTag.SetActive(curTaskStatus == 3);
        LockTag.SetActive(curTaskStatus == 0);
        TaskCont.SetActive(curTaskStatus > 0);

        GainRewBtn.gameObject.SetActive(curTaskStatus == 2);
        RewType.gameObject.SetActive(curTaskStatus < 3);
        RewValue.gameObject.SetActive(curTaskStatus < 3);
        return;
    }

    void SetScore()
    {
        PlayerData pData = DataCenter.Instance.PlayerData;
        //获取时间来判断是否过了周期
        if(pData.EndlessRefreshTime < CheckPreScoreFreshTime())
        {
            pData.WeeklyHighScore = 0;
            DataCenter.Instance.PlayerData = pData;
        }
        WeeklyScore.SetText("历史最高分: " + pData.HistoryHighScore);
        HighScore.SetText("本周最高分: " + pData.WeeklyHighScore);
    }

    DateTime CheckPreScoreFreshTime()
    {
        DateTime now = DateTime.Now;
        // Returns the most recent Monday 06:00 not after now: the shift lands on Monday of the
        // week, or the next Monday on Sunday, and a time still ahead steps back seven days, so
        // Sunday or Monday 05:00 both yield the previous Monday.
        now = now.AddDays(1 - (int)now.DayOfWeek);
        DateTime lastTime = new DateTime(now.Year, now.Month, now.Day, 6, 0, 0);
        if (lastTime > DateTime.Now)
        {
            lastTime = lastTime.AddDays(-7);
        }
        return lastTime;
    }

    void OnClickTask(UITaskItem taskItem)
    {
        // Clicking the selected item does nothing; storing the ID keeps this selection for the
        // next show.
        if(taskItem == curSelectTask)
            return;
        //进入界面之后开始未选中第0个
        if (null != curSelectTask)
        {
            curSelectTask.SetTaskSelect(false);
        }
        taskItem.SetTaskSelect(true);
        curSelectTask = taskItem;
        curSelectTaskID = taskItem.id;
        //更新任务栏
        SetTaskBoard();
    }
    void OnClickChara(GameObject go)
    {
        //切换到 角色展示界面
        this.Hide();
        CharacterPanel cPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<CharacterPanel>(null, this);
        if(null != cPanel)
        {
            cPanel.Show();
        }
    }
    void OnClickPet(GameObject go)
    {
    }
    //点击进入战斗
    //切换状态，Lobby界面转变为Battle界面
    void OnClickStart(GameObject go)
    {
        GameStateManager.Instance.ChangeGS<GSEndless>();
    }
    void OnClickBack(GameObject go)
    {
        //界面消除
        this.Hide();
        //切换回Idle界面
        MainPanel mPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<MainPanel>();
        if (null != mPanel)
        {
            mPanel.Show();
        }
    }
    //界面状态切换
    //卸载资源
    protected override void OnHide()
    {
        RemoveDynamicElements();
        var commonPanel = GameStateManager.Instance.pCurrentGS.GetUIPage<CommonPanel>();
        IdleUnit.ReleaseSource();
    }
}
