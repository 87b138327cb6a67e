/*
 * Shows the details of the current pass before play. It fills in goal entries, high score, rank
 * and earned stars, shows the selected role and pet as idle models, and gives the role's score and
 * gold bonuses. OnCreate looks up the child widgets once. OnShow reads DataCenter each time it
 * runs and fills the widgets. It also builds a RenderIdleUnit that OnHide releases, so OnHide
 * relies on OnShow having run. The buttons lead to the pass select panel, the character panel or
 * the GSGame state.
 */
using UnityEngine;
using System.Collections.Generic;
using BELLATIX.FSM;
using System.Text;
using GameConst;


public class PassInfoPanel : UIBoxBase
{
    private int curPassID;

    private int OnshowRoleID;    //先记录角色，关闭该界面的时候如果数据没保存则取消选择将OnShowRoleID赋给RoleDataHandle.curRoleId

    private UIImage GoalItem;        // 目标条目

    private UIText HighScore;
    private UIText CurLvRange;

    private UIText ScoreIncValue;    // 分数加成值
    private UIText GoldIncValue;    // 金币加成值

    private UIButton StartBtn;      //开始游戏按钮

    private RenderIdleUnit IdlesUnit;

    private Animator charaAni;
    private Animator petAni;

    //角色模型展示
    private UIRawImage IdleRawImg;

    //UI关卡详细中的星星
    private List<GameObject> stars;

    //引导手指
    private Transform Finger;

    protected override void OnCreate()
    {
        base.OnCreate();
        stars = new List<GameObject>();

        GetElement<UIButton>("BackBtn").OnBindEventClick(OnBack);

        StartBtn = GetElement<UIButton>("DetailBoard/StartBtn");
        StartBtn.OnBindEventClick(OnStartGame);

        // Its gameObject is passed to AddElement for every goal entry that OnShow builds.
        GoalItem = GetElement<UIImage>("DetailBoard/Goals/GoalItem0");

        IdleRawImg = GetElement<UIRawImage>("IdleBoard/Idle");
        HighScore = GetElement<UIText>("DetailBoard/HighScore/Text");
        CurLvRange = GetElement<UIText>("DetailBoard/CurLvRange/Text");

        ScoreIncValue = GetElement<UIText>("IdleBoard/PowerUp/ScorIncValue");
        GoldIncValue = GetElement<UIText>("IdleBoard/PowerUp/GoldIncValue");

        GetElement<UIButton>("IdleBoard/RoleBtn").OnBindEventClick(OnClickRole);
        GetElement<UIButton>("IdleBoard/PetBtn").OnBindEventClick(OnClickPet);

        Transform tran = this.transform.Find("DetailBoard");
        // Star1 to Star3 are added in order, so stars[i] is the star lit when the pass has more
        // than i stars.
        stars.Add(tran.Find("Star1").gameObject);
        stars.Add(tran.Find("Star2").gameObject);
        stars.Add(tran.Find("Star3").gameObject);

        Finger = transform.Find("Finger");
    }

    protected override void OnShow()
    {
        base.OnShow();
        Finger.gameObject.SetActive(true);

        // A GuideGroup entry of 0 marks that group as not done. If group 2 is not done, step 8
        // starts. Otherwise, if group 3 is done and group 4 is not, step 16 starts. Both guides
        // hide the Finger; in any other case it stays visible.
        if (DataCenter.Instance.PlayerData.GuideGroup[2] == 0)
        {
            Finger.gameObject.SetActive(false);
            GuidStep8StartSecondPass guidstep8 = new GuidStep8StartSecondPass(StartBtn);
            GuideManager.Instance.StartGuide(guidstep8);
        }
        else if(DataCenter.Instance.PlayerData.GuideGroup[3] != 0 && DataCenter.Instance.PlayerData.GuideGroup[4] == 0)
        {
            Finger.gameObject.SetActive(false);
            GuidStep16Start4thPass guidstep16 = new GuidStep16Start4thPass(StartBtn);
            GuideManager.Instance.StartGuide(guidstep16);
        }
        #region  界面数据
        PassDataHandle PassHandler = DataCenter.Instance.PassData;
        RoleDataHandle RoleHandler = DataCenter.Instance.RoleDataHandle;
        OnshowRoleID = DataCenter.Instance.RoleDataHandle.curRoleID;
        curPassID = DataCenter.Instance.PassData.curGamePass;    //关卡显示
        DLPassSelectPanel dlpassSelect = GameStateManager.Instance.pCurrentGS.GetUIPage<DLPassSelectPanel>();

        //目标满意度
        List<int> goals = new List<int>();
        // Only the keys of gameMode are kept, and their count sets how many goal entries the next
        // loop builds.
        foreach (KeyValuePair<int, int> gal in ConfigDataT<PassData>.dataMap[curPassID].gameMode)
        {
            goals.Add(gal.Key);

        }
        // The loop runs from 0 to cnt inclusive, so two goal keys give GoalItem0, GoalItem1 and
        // GoalItem2. Entry 1 gets star2Content, entry 2 gets star3Content, and any other entry
        // gets no SetInfo call.
        for (int i = 0, cnt = goals.Count; i <= cnt; i++)
        {
            StringBuilder targetName = new StringBuilder();
            targetName.AppendFormat("GoalItem{0}", i);
            GoalItem goal = AddElement<GoalItem>(GoalItem.gameObject, targetName.ToString());
            if (i == 1)
                goal.SetInfo(ConfigDataT<PassData>.dataMap[curPassID].star2Content);
            else if (i == 2)
                goal.SetInfo(ConfigDataT<PassData>.dataMap[curPassID].star3Content);
        }

        // Passes are numbered from 1 while HighScores, Rank and PassInfo are indexed from 0, so
        // pass 3 reads index 2 and curGamePass must be at least 1. The config lookups use
        // curPassID directly as the dataMap key.
        HighScore.SetText(PassHandler.HighScores[PassHandler.curGamePass - 1].ToString());
        CurLvRange.SetText(PassHandler.Rank[PassHandler.curGamePass - 1].ToString());
        for (int i = 0; i < stars.Count; i++)
        {
            // PassInfo is indexed like HighScores; a pass with 2 stars lights Star1 and Star2 and
            // leaves Star3 off.
            stars[i].SetActive(PassHandler.PassInfo[PassHandler.curGamePass - 1] > i);
        }
        // A new RenderIdleUnit is made on every show, with the role and pet at fixed offsets.
        // AddIdle may return null, and then no ShowTrigger is set.
        IdlesUnit = new RenderIdleUnit(IdleRawImg);
        charaAni = IdlesUnit.AddIdle(OnshowRoleID,
            new Vector3(0.43f, -0.35f, 0f));

        if (charaAni != null)
        {

            charaAni.SetTrigger("ShowTrigger");
        }
        
        petAni = IdlesUnit.AddIdle(DataCenter.Instance.PetDataHandle.curPetId,
            new Vector3(-0.77f, 0.25f, 0.0f));
        if (petAni != null)
        {
            petAni.SetTrigger("ShowTrigger");
        }

        // BindIdWithLevel maps the shown role to its RoleAttrData key. The (int) casts drop any
        // fraction, so a scoreAdd holding 12.9 would show as 12.
        int bindid = RoleHandler.BindIdWithLevel(OnshowRoleID );
        int scoreInc = (int)ConfigDataT<RoleAttrData>.dataMap[bindid].scoreAdd;
        int goldInc = (int)ConfigDataT<RoleAttrData>.dataMap[bindid].goldAdd;
        ScoreIncValue.SetText(scoreInc.ToString());
        GoldIncValue.SetText(goldInc.ToString());

        #endregion
        // CommonPanel is created if needed and shown along with this panel; the null check covers
        // CreateAndGetUIPage returning nothing.
        CommonPanel comPanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<CommonPanel>();
        if (null != comPanel)
        {
            comPanel.Show();
        }
    }

    private void OnBack(GameObject go)
    {
        // Hides itself first, then creates or fetches the pass select panel and shows it if one
        // comes back.
        Hide();
        DLPassSelectPanel dlpassSelect = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<DLPassSelectPanel>();
        if (null != dlpassSelect)
        {
            dlpassSelect.Show();
        }
    }


    /// <summary>
    /// 游戏模式
    /// </summary>
    private void OnStartGame(GameObject go)
    {
        // Switches straight to GSGame without calling Hide, so ReleaseSource is not reached from
        // this handler.
        GameStateManager.Instance.ChangeGS<GSGame>();
    }

    void OnGameInsideQuitConfirm(GameObject go)
    {
        EnergyManager.Instance.EnergyPackageShow();
    }

    //page上的信息刷新函数
    void refreshUI()
    {
       
    }

    private void OnClickPet(GameObject go)
    {
        
    }

    private void OnClickRole(GameObject go)
    {
        // Hides first so OnHide releases the idle models, then opens CharacterPanel with this
        // panel passed as its second argument.
        Hide();
        CharacterPanel Characterpanel = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<CharacterPanel>(null,this) ;
        if (null != Characterpanel)
        {
            Characterpanel.Show();
        }
    }




    protected override void OnHide()
    {
        base.OnHide();
        CommonPanel comPanel = GameStateManager.Instance.pCurrentGS.GetUIPage<CommonPanel>();
        // Frees the RenderIdleUnit built in OnShow, so OnShow must have run before this panel is
        // hidden.
        IdlesUnit.ReleaseSource();

    }
}
