/*
 * Runs single guide steps through GuideManager.StartGuide and checks the game changes each one
 * makes: the pass it selects, the role it unlocks or resets, the page it opens, which buttons it
 * raises above the guide mask, and the step it hands over to. A button counts as raised when it
 * has its own Canvas with override sorting.
 */
using UnityEngine;
using Xunit;

public class GuideStepTests : GameTest
{
    [Fact]
    public void Step1_SelectsPassOne_AndStartsTheGame()
    {
        // Step 1 replaces a preset pass 3 with pass 1 and starts a run; the reboot shows pass 1
        // was saved.
        DataCenter.Instance.PassData.curGamePass = 3;
        GuideManager.Instance.StartGuide(new GuidStep1Start());
        Assert.Equal(EGameState.GSGame, State);
        Boot(false);
        Assert.Equal(1, DataCenter.Instance.PassData.curGamePass);
    }

    [Fact]
    public void Steps7And8_OpenLevelInfoOnPassTwo_AndItsStartButtonStartsThatPass()
    {
        // With group 1 done, step 7 opens the level info page on pass 2 and chains straight into
        // step 8, which raises that page's start button; clicking it starts the run.
        Player.GuideGroup[1] = 1;
        GuideManager.Instance.StartGuide(new GuidStep7AutoPassInfo());
        Assert.True(Shown("PassInfoPanel"));
        Assert.IsType<GuidStep8StartSecondPass>(GuideManager.Instance.CurGuide);
        Assert.Equal(2, DataCenter.Instance.PassData.curGamePass);
        Assert.Equal("Run 800 m", Text("PassInfoPanel/DetailBoard/Goals/GoalItem1/Dsc"));
        Assert.True(Raised("PassInfoPanel/DetailBoard/StartBtn"));

        Click("PassInfoPanel/DetailBoard/StartBtn");
        Assert.Equal(EGameState.GSGame, State);
    }

    [Fact]
    public void Steps15And16_OpenLevelInfoOnPassFour_WithTheUnlockedRole()
    {
        // Groups 1 to 3 are marked done and role 3101 is unlocked and raised by 59 levels before
        // step 15 starts.
        Player.GuideGroup[1] = Player.GuideGroup[2] = Player.GuideGroup[3] = 1;
        DataCenter.Instance.RoleDataHandle.UnlockRole(3101);
        DataCenter.Instance.RoleDataHandle.AddRoleLevel(3101, 59);
        GuidStep15AutoPassInfo step15 = new GuidStep15AutoPassInfo();
        bool finished = false;
        // The handler keeps the flag step 15 passes when it ends; a click on the guide mask must
        // pass true.
        step15.OnGuideFinished += manual => finished = manual;
        GuideManager.Instance.StartGuide(step15);
        // Step 15 selects pass 4 and role 3101 on the level info page and hands over to step 16.
        Assert.IsType<GuidStep16Start4thPass>(GuideManager.Instance.CurGuide);
        Assert.Equal(4, DataCenter.Instance.PassData.curGamePass);
        Assert.Equal(3101, DataCenter.Instance.RoleDataHandle.curRoleID);
        Assert.Equal("60", Text("PassInfoPanel/IdleBoard/PowerUp/ScorIncValue"));
        Click("GuidePanel/Mask");
        Assert.True(finished);
    }

    [Fact]
    public void Step12_FirstGrowClickEndsIt_LaterClicksDoNothing()
    {
        UIButton grow = Button("Grow");
        // Step 12 raises the grow button; the first click lowers it, closes the guide panel, saves
        // step 12 and clears the button's click listener, so later clicks reach nothing.
        GuideManager.Instance.StartGuide(new GuidStep12GrowCharacter(grow));
        Assert.True(Raised("Grow"));
        Click("Grow");
        Assert.False(Raised("Grow"));
        Assert.False(Shown("GuidePanel"));
        Assert.Contains(12, Player.FinishedGuides);
        Assert.Null(EventTriggerListener.Get(grow.gameObject).onClick);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(0)]
    public void Step14_UnlocksRole3101ToLevel60_CountsSwitchPresses_ThenUseAndBegin(int presses)
    {
        Player.GuideGroup[1] = Player.GuideGroup[2] = Player.GuideGroup[3] = 1;
        // Presses is the number of Switch clicks step 14 waits for: during each, Switch is raised
        // and Use is not; after the last one, or at once when presses is 0, Use is raised, its
        // click raises Begin, and Begin's click lowers it and clears its listener.
        GuideManager.Instance.StartGuide(new GuidStep14StartCharacter(Button("Switch"), Button("Use"), Button("Begin"), presses));
        // Starting step 14 also sets role 3101 to level 60.
        Assert.Equal(60, DataCenter.Instance.RoleDataHandle.RoleLevels[3101]);
        for (int i = 0; i < presses; i++)
        {
            Assert.True(Raised("Switch"));
            Assert.False(Raised("Use"));
            Click("Switch");
        }
        Assert.False(Raised("Switch"));
        Assert.True(Raised("Use"));
        Click("Use");
        Assert.True(Raised("Begin"));
        Click("Begin");
        Assert.False(Raised("Begin"));
        Assert.Null(EventTriggerListener.Get(Ui("Begin")).onClick);
    }

    [Theory]
    [InlineData(0, 0, 1101)]
    [InlineData(1, 60, 3101)]
    public void Step17_ResetsRole3101UnlessBought(int bought, int level, int role)
    {
        Player.GuideGroup[1] = Player.GuideGroup[2] = Player.GuideGroup[3] = 1;
        Player.SuperQiangBought = bought;
        RoleDataHandle roles = DataCenter.Instance.RoleDataHandle;
        roles.UnlockRole(3101);
        roles.AddRoleLevel(3101, 59);
        roles.curRoleID = 3101;
        GuideManager.Instance.StartGuide(new GuidStep17Close4thPass(Button("Close")));
        Assert.Equal(level, DataCenter.Instance.RoleDataHandle.RoleLevels[3101]);
        Assert.Equal(role, DataCenter.Instance.RoleDataHandle.curRoleID);

        Click("Close");
        Assert.Equal(1, Player.GuideGroup[4]);
    }

    [Fact]
    public void Steps21And22_HighlightAttack_Step22ShowsTheSkillAndHandsOverToStep5()
    {
        GameStateManager.Instance.ChangeGS<GSGame>();
        UIButton attack = Ui("DLGamePanel/AtkBtn").GetComponent<UIButton>();
        GuideManager.Instance.StartGuide(new GuidStep21BSAttack(attack));
        // By 3.1 s step 21 has raised attack and set time scale to 0; the click resumes time but
        // leaves step 21 current.
        Wait(3.1f);
        Assert.True(Raised("DLGamePanel/AtkBtn"));
        Assert.Equal(0f, Time.timeScale);
        Click("DLGamePanel/AtkBtn");
        Assert.Equal(1f, Time.timeScale);
        Assert.IsType<GuidStep21BSAttack>(GuideManager.Instance.CurGuide);

        GuideManager.Instance.StartGuide(new GuidStep22BSAttack(attack));
        // Step 22 shows the skill button only between 3.4 and 3.6 s, then pauses; its attack click
        // hands over to step 5.
        Wait(3.4f);
        Assert.False(Shown("BattleSpacePanel/SkillBtn"));
        Wait(0.2f);
        Assert.True(Ui("BattleSpacePanel/SkillBtn").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Click("DLGamePanel/AtkBtn");
        Assert.IsType<GuidStep5DoubleJump>(GuideManager.Instance.CurGuide);
    }
}
