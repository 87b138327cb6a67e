/*
 * Caches the endless panel's scene references once at creation: the idle render image, the tower
 * scroll and its content, the task detail board, the score texts and the task template. It also
 * binds the gain, start, character, pet and back buttons. OnShow and the other event handlers rely
 * on these fields being set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class EndlessPanel : UIBoxBase
{
    //无尽界面UI
    //不做成UIElement是因为无尽界面是系统数据主枢纽，需要保证UIElement管理不出错
    private UIRawImage IdleRawImg;
    /// <summary>
    /// Created anew in each OnShow and released in OnHide.
    /// </summary>
    private RenderIdleUnit IdleUnit;

    //任务列表的滚动条
    private BetterScroll TowerScroll;


    //任务详情框
    private GameObject TaskCont;
    private GameObject LockTag;
    private GameObject GainedTag;
    private Slider TaskSlider;

    private UIText TaskDsc;
    private UIButton GainRewBtn;
    private UIImage RewType;
    private UIText RewValue;


    //UI界面各部分的UI元素数据
    private UIText HighScore;
    private UIText WeeklyScore;


    //当前任务ID
    private int curSelectTaskID;
    /// <summary>
    /// TaskItem0 under the scroll content, used as the template from which each tower task element
    /// is added.
    /// </summary>
    private UIElement TaskItem;

    //塔的UI元素容器
    //每层静态元素
    RectTransform contentRect;
    //动态元素
    UITaskItem curSelectTask;
    /// <summary>
    /// Task items in the order they were built from the player's endless state; SortTowerTasks
    /// stacks them bottom-up in this order.
    /// </summary>
    List<UITaskItem> TowerTasks;
    /// <summary>
    /// Gap between floors in the tower layout.
    /// </summary>
    public int Space;

    protected override void OnCreate()
    {
        base.OnCreate();
        curSelectTask = null;
        TowerTasks = new List<UITaskItem>();

        //立绘
        IdleRawImg = GetElement<UIRawImage>("IdleRawImg");
        //任务列表
        TowerScroll = transform.Find("TowerScroll").GetComponent<BetterScroll>();

        //任务详情框
        Transform taskBoard = transform.Find("TaskBoard");
        TaskCont = taskBoard.Find("TaskCont").gameObject;
        LockTag = taskBoard.Find("LockTag").gameObject;
        GainedTag = taskBoard.Find("GainGrid/GainedTag").gameObject;

        //分数
        HighScore = GetElement<UIText>("HighScore");
        WeeklyScore = GetElement<UIText>("WeeklyScore");

        // The slider is a plain Unity component, so it is fetched by GetComponent rather than
        // GetElement.
        TaskSlider = TaskCont.transform.Find("TaskSlider").GetComponent<Slider>();
        TaskDsc = GetElement<UIText>("TaskBoard/TaskCont/Dsc");
        RewType = GetElement<UIImage>("TaskBoard/GainGrid/RewType");
        RewValue = GetElement<UIText>("TaskBoard/GainGrid/RewValue");
        GainRewBtn = GetElement<UIButton>("TaskBoard/GainGrid/GainRewBtn");
        GainRewBtn.OnBindEventClick(OnClickGain);

        //按钮事件绑定
        GetElement<UIButton>("StartBtn").OnBindEventClick(OnClickStart);
        GetElement<UIButton>("CharaBtn").OnBindEventClick(OnClickChara);
        GetElement<UIButton>("PetBtn").OnBindEventClick(OnClickPet);
        GetElement<UIButton>("BackBtn").OnBindEventClick(OnClickBack);

        //塔的容器和任务模板
        contentRect = transform.Find("TowerScroll/Content").GetComponent<RectTransform>();
        TaskItem = GetElement<UIElement>("TowerScroll/Content/TaskItem0");
    }

}
