/*
 * Opening screen panel. On show it raises the player's award stars to the value stored under prop
 * entry SurpriseID, picks the logo sprite (and, in image style 1, the background and people
 * sprites) by an image variant number, and starts the tweens on the start button and its prompt.
 * The button stays disabled until Update sees the prompt tween stop. A click then opens either the
 * daily panel, on the first qualifying click of a new day, or the main menu.
 */
using DaVikingCode.AssetPacks;
using DG.Tweening;
using JsonFx.Json;
using System;
using UGUI;
using UnityEngine;
using UnityEngine.UI;

public class DLOpeningPanel : UIBoxBase
{
    #region 定义面板中用到的物件

    private UIButton StartBtn = null;//开始
    private UIImage ClickToContinue = null;
    private UGUI.PlayTween ptStartBtn = null;
    private UGUI.PlayTween ptClickToContinue = null;
    #region 状态图
    private UIImage Logo = null;
    private const string CommonImagesPathLogo = "Image/DLOpeningPanel/Logo{0}";
    private UIImage BG = null;
    private const string CommonImagesPathBg = "Image/DLOpeningPanel/Background{0}";
    private UIImage People = null;
    private const string CommonImagesPathPeople = "Image/DLOpeningPanel/people{0}";
    #endregion
    #endregion
    /// <summary>
    /// Key into DLPropDataInfo that OnShow compares against AwardStars.
    /// </summary>
    private int SurpriseID = 20007;
    #region 面板继承方法
    protected override void OnCreate()
    {
        StartBtn = GetElement<UIButton>("StartBtn");
        StartBtn.OnBindEventClick(OnRushMode);
        // Stays disabled until Update finds the prompt tween no longer playing.
        StartBtn.Disable();
        ClickToContinue = GetElement<UIImage>("StartBtn/ClickToContinue");
        ptStartBtn = StartBtn.GetComponent<UGUI.PlayTween>();
        ptClickToContinue = ClickToContinue.GetComponent<UGUI.PlayTween>();
        Logo = GetElement<UIImage>("Logo");
        BG = GetElement<UIImage>("BG");
        People = GetElement<UIImage>("People");
    }
    /// <summary>
    /// Checked every frame, so once the prompt tween ends, the prompt is disabled and the button
    /// enabled again on each later frame.
    /// </summary>
    private void Update()
    {
        if (!ptClickToContinue.IsPlaying())
        {
            ClickToContinue.Disable();
            StartBtn.Enable();
        }
    }
    protected override void OnShow()
    {
        PlayerData userData = DataCenter.Instance.PlayerData;
        // Only raises, never lowers: stored 12 with AwardStars 9 gives 3 > 0, so AwardStars
        // becomes 12; stored 5 leaves it unchanged.
        if (userData.DLPropDataInfo[SurpriseID] - userData.AwardStars > 0)
        {
            userData.AwardStars = userData.DLPropDataInfo[SurpriseID];
        }
        base.OnShow();
        Logo.SetSprite(ObjectLoader.GetSpriteBySpriteHolder(string.Format(CommonImagesPathLogo, SingletonNoMono<SystemCaller>.Instance.V_Image_Function().ToString())));
        // In any other style the background and people images keep whatever sprites they already
        // have.
        if(SingletonNoMono<SystemCaller>.Instance.V_ImageStyle()==1)
        {
            BG.SetSprite(ObjectLoader.GetSpriteBySpriteHolder(string.Format(CommonImagesPathBg, SingletonNoMono<SystemCaller>.Instance.V_Image_Function().ToString())));
            People.SetSprite(ObjectLoader.GetSpriteBySpriteHolder(string.Format(CommonImagesPathPeople, SingletonNoMono<SystemCaller>.Instance.V_Image_Function().ToString())));        
        }

        if (null != ClickToContinue && null != ptClickToContinue)
        {
            ptClickToContinue.Play(true);
        }
        if (null != StartBtn && null != ptStartBtn)
        {
            ptStartBtn.Play(true);
        }
    }
    #endregion
    #region 面板控件点击回调函数
    /// <summary>
    /// If CreateAndGetUIPage returns null, this panel is still hidden and nothing else is shown.
    /// </summary>
    private void OnMainMenu()
    {
        Hide();
        AudioManager.Instance.PlayAudio("button", UIManager.Instance.GetCanvasTrans(), false, true, EnumDataDef.AudioType.Sound, 0f);
        DLMainMenuPanel pPage = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<DLMainMenuPanel>(null, null);
        if (null != pPage)
        {
            pPage.Show();
        }
    }
    private void OnRushMode(GameObject go)
    {
        // Any BTOffice value other than 0 skips the daily check and goes straight to the main
        // menu.
        if(SingletonNoMono<SystemCaller>.Instance.BTOffice()==0)
        {
            // The year test covers the new-year case: a stored day of year 365 against today's day
            // 1 fails the first test but passes the year test.
            if((System.DateTime.Now.DayOfYear > DataCenter.Instance.PlayerData.DLDailyTime.DayOfYear || 
                System.DateTime.Now.Year > DataCenter.Instance.PlayerData.DLDailyTime.Year) && DLGuideManager.Instance.SectionTwoFinish())
            {
                DataCenter.Instance.PlayerData.DailyFlagClean();
                // In this branch this panel is not hidden; the daily panel is shown over it.
                if (!DataCenter.Instance.PlayerData.DailyDayCheck(6))
                {
                    Debug.Log(string.Empty);
                    DLDailyPanel pPage = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<DLDailyPanel>(null, null);
                    if (null != pPage)
                    {
                        pPage.Show();
                    }
                    // Stamping now makes later clicks on the same day fall through to the main
                    // menu.
                    DataCenter.Instance.PlayerData.DLDailyTime = System.DateTime.Now;
                }
                else
                {
                    OnMainMenu();
                }
            }
            else
            {
                OnMainMenu();
            }
        }
        else
        {
            OnMainMenu();
        }
    }
  
    #endregion
}
