/*
 * Defines the tower's task button, nested in EndlessPanel: each item takes a task ID and state,
 * draws its icon and order number from MissionNoEndData, and reports clicks through its
 * onTaskClick delegate so the panel can handle selection.
 */
using UnityEngine;
using System.Text;
using UnityEngine.UI;
using DG.Tweening;

public partial class EndlessPanel : UIBoxBase
{
    private class UITaskItem : UIButton
    {
        public delegate void TaskDelegate(UITaskItem task);

        // Task 点击回调函数
        public TaskDelegate onTaskClick;
        private const string TaskIconPath = "Image/EndlessPanel/{0}"; //任务状态默认图表
        private const string OnSelectTaskIconPath = "Image/EndlessPanel/{0}0"; //任务状态选中图表

        //UI元素
        private UIText CountNum;    //任务进度文本

        //任务标识
        public int id;
        private bool isOnSelect;    //选中状态

        //任务状态
        private int state;


        protected override void OnCreate()
        {
            base.OnCreate();

            // Every click on the item goes through OnTaskClick, which forwards to onTaskClick only
            // when a handler is set.
            onClick = OnTaskClick;  //绑定唯一点击事件

            isOnSelect = false;
            CountNum = GetElement<UIText>("CountNum");
        }

        public void SetTaskState(int taskID, int TaskState)
        {
            id = taskID;
            state = TaskState;

            //刷新数据
            RefreshUI();
        }

        public void OnTaskClick(GameObject go)
        {
            if(null != onTaskClick)
            {
                onTaskClick.Invoke(this);
            }
        }
        private void RefreshUI()
        {
            //图片刷新
            StringBuilder tmpStr = new StringBuilder();
            // The selected path appends 0 to the config icon name, so icon name N loads
            // Image/EndlessPanel/N0 instead of Image/EndlessPanel/N.
            tmpStr.AppendFormat(isOnSelect ? OnSelectTaskIconPath : TaskIconPath,
                                ConfigDataT<MissionNoEndData>.dataMap[id].missionIcon);
            SetSprite(ObjectLoader.GetSpriteBySpriteHolder(tmpStr.ToString()));
            image.SetNativeSize();

            //进度刷新
            int taskCnt =  ConfigDataT<MissionNoEndData>.dataMap[id].order;
            CountNum.SetText(taskCnt.ToString());
        }

        public void SetTaskSelect(bool isOnSelect)
        {
            this.isOnSelect = isOnSelect;
            RefreshUI();
        }
    }

}
