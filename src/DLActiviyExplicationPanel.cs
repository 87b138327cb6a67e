/*
 * Explains an activity in a dialog. SetParam fills the main text from the activity config entry at
 * the given index, and for indexes 2 and 3 it adds lines showing the player's collected-item
 * progress. The Sure button hides the dialog. The elements are fetched in OnCreate, so SetParam
 * must run after creation.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
public class DLActiviyExplicationPanel :UIBoxBase
{
    private UIButton SureBtn;
    private UIText ContextTxt;
    private UIText ContextTxtEx1;
    private UIText ContextTxtEx2;

    protected override void OnCreate()
    {
        base.OnCreate();
        SureBtn = this.GetElement<UIButton>("SureBtn");
        SureBtn.OnBindEventClick(BtnClick);
        ContextTxt = this.GetElement<UIText>("ContextTxt");
        ContextTxtEx1 = this.GetElement<UIText>("ContextTxtEx1");
        ContextTxtEx2= this.GetElement<UIText>("ContextTxtEx2");
    }

    public DLActiviyExplicationPanel()
    {

    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

   
    private void BtnClick(GameObject go)
    {
        if (go.name.Equals("SureBtn"))
        {
            Hide();
        }

    }
 
    public void SetParam(int index)
    {
        // Clears all three texts first so that lines from a previously shown index don't linger,
        // since other indexes set only the main text.
        ContextTxt.SetText(string.Empty);
        ContextTxtEx1.SetText(string.Empty);
        ContextTxtEx2.SetText(string.Empty);

        ContextTxt.SetText(ConfigDataT<DLActivityData>.dataMap [index].explanation);
        if (index == 2)
        {
            // Progress reads as count/cap. For example, a count of 5 with a cap of 30 shows
            // 已搜集话费：5/30元. The count comes from the player's item with id 20013.
            string contextTxtEx= "已搜集话费：" + DataCenter.Instance.PlayerData.DLPropDataInfo[20013] + "/" + SingletonNoMono<DLGameGlobalData>.Instance.maxRMBtoexchange + "元";
            ContextTxtEx1.SetText(contextTxtEx);
         }else if(index == 3)
        {
            string contextTxtEx = "已搜集话费：" + DataCenter.Instance.PlayerData.DLPropDataInfo[20013] + "/" + SingletonNoMono<DLGameGlobalData>.Instance.maxRMBtoexchange + "元";
            ContextTxtEx1.SetText(contextTxtEx);

            string contextTxtEx2 = "已搜集图腾：" + DataCenter.Instance.PlayerData.DLPropDataInfo[20009] + "/" + SingletonNoMono<DLGameGlobalData>.Instance.maxRMBtoexchange + "个";
            ContextTxtEx2.SetText(contextTxtEx2);
        }
    }
   
}
