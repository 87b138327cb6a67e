/*
 * Shows an about panel. Its two text elements are looked up once on creation and refilled from
 * SystemCaller each time the panel is shown, so the text is current. The Close button hides the
 * panel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
public class DLAboutUSPanel : UIBoxBase
{
    private UIText AboutInfo;
    private UIText StateMents;
    
    protected override void OnCreate()
    {
        base.OnCreate();
        this.GetElement<UIButton>("Close").OnBindEventClick(ButtonClick);
        AboutInfo= this.GetElement<UIText>("GameInfoList/AbouInfo");
        StateMents = this.GetElement<UIText>("GameInfoList/StateMents");
    }

    protected override void OnShow()
    {
        base.OnShow();
        ShowInfo();
    }

    
    public void ShowInfo()
    {
        AboutInfo.SetText(SingletonNoMono<SystemCaller>.Instance.AboutInfo());
        StateMents.SetText(SingletonNoMono<SystemCaller>.Instance.StateMent_Function());

    }


    public void ButtonClick(GameObject go)
    {
        // Hides only when the clicked object is named Close, which is the only button bound here.
        if (go.name.Equals("Close"))
        {
            Hide();
        }
    }

    
}
