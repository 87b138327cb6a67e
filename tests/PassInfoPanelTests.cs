/*
 * Checks the level info page, with groups 1 and 2 marked done by the constructor: what Show fills
 * in for the current pass, where its buttons lead, and which guide step it starts as groups are
 * marked done.
 */
using UnityEngine;
using Xunit;

public class PassInfoPanelTests : GameTest
{
    public PassInfoPanelTests()
    {
        Player.GuideGroup[1] = Player.GuideGroup[2] = 1;
    }

    [Fact]
    public void Show_FillsGoalsScoresStarsIdlesAndRoleBonuses_OfTheCurrentPass()
    {
        PassDataHandle passes = DataCenter.Instance.PassData;
        passes.curGamePass = 3;
        // Pass 3 reads index 2 of the high scores, ranks and pass info; PassInfo[3] = 3 stays
        // unused, and PassInfo[2] = 2 lights two of three stars.
        passes.HighScores[2] = 1234;
        passes.Rank[2] = 7;
        passes.PassInfo[2] = 2;
        passes.PassInfo[3] = 3;
        Open<PassInfoPanel>();

        // Goal item 0 has no text; items 1 and 2 hold the pass goals.
        Assert.Null(Text("PassInfoPanel/DetailBoard/Goals/GoalItem0/Dsc"));
        Assert.Equal("Run 1200 m", Text("PassInfoPanel/DetailBoard/Goals/GoalItem1/Dsc"));
        Assert.Equal("Beat 5 monsters", Text("PassInfoPanel/DetailBoard/Goals/GoalItem2/Dsc"));
        Assert.Equal("1234", Text("PassInfoPanel/DetailBoard/HighScore/Text"));
        Assert.Equal("7", Text("PassInfoPanel/DetailBoard/CurLvRange/Text"));
        Assert.True(Shown("PassInfoPanel/DetailBoard/Star1"));
        Assert.True(Shown("PassInfoPanel/DetailBoard/Star2"));
        Assert.False(Shown("PassInfoPanel/DetailBoard/Star3"));
        Assert.Equal("5", Text("PassInfoPanel/IdleBoard/PowerUp/ScorIncValue"));
        Assert.Equal("3", Text("PassInfoPanel/IdleBoard/PowerUp/GoldIncValue"));
        // With group 2 done and group 3 not, no guide starts and the finger shows.
        Assert.True(Shown("PassInfoPanel/Finger"));
        Assert.True(Shown("CommonPanel"));
        Assert.Null(GuideManager.Instance.CurGuide);

        Transform stage = GameObject.Find("IdleStage").transform;
        // The idle stage holds two Animators, both given the show trigger, and the idle image gets
        // a texture.
        Assert.Equal(new[] { "ShowTrigger", "ShowTrigger" }, System.Array.ConvertAll(stage.gameObject.GetComponentsInChildren<Animator>(), a => a.lastTrigger));
        Assert.NotNull(Ui("PassInfoPanel/IdleBoard/Idle").GetComponent<UnityEngine.UI.RawImage>().texture);
    }

    [Fact]
    public void Buttons_GoBackToPassSelect_ToTheRolePage_AndStartThePass()
    {
        PassInfoPanel page = Open<PassInfoPanel>();
        // Back opens pass select and removes the idle stage; each later step calls Show again
        // before clicking.
        Click("PassInfoPanel/BackBtn");
        Assert.False(Shown("PassInfoPanel"));
        Assert.True(Shown("DLPassSelectPanel"));
        Assert.Null(GameObject.Find("IdleStage"));

        page.Show();
        Click("PassInfoPanel/IdleBoard/RoleBtn");
        Assert.False(Shown("PassInfoPanel"));
        Assert.Same(page, UIManager.Instance.GetUIPage<CharacterPanel>().pPrePanel);

        page.Show();
        Click("PassInfoPanel/DetailBoard/StartBtn");
        Assert.Equal(EGameState.GSGame, State);
        // Starting the pass creates the role object Role1101.
        Assert.NotNull(GameObject.Find("Role1101"));
    }

    [Theory]
    [InlineData(0, 0, typeof(GuidStep8StartSecondPass))]
    [InlineData(1, 0, typeof(GuidStep16Start4thPass))]
    [InlineData(1, 1, null)]
    public void Show_StartsGuide8Or16_ByTheGroupsDone(int groupTwoAndThree, int groupFour, System.Type step)
    {
        // Groups 2 and 3 not done start step 8; done with group 4 not done start step 16; all done
        // start none. The finger shows only without a guide, and the common panel shows in each
        // case.
        Player.GuideGroup[2] = Player.GuideGroup[3] = groupTwoAndThree;
        Player.GuideGroup[4] = groupFour;
        Open<PassInfoPanel>();
        Assert.Equal(step, GuideManager.Instance.CurGuide == null ? null : GuideManager.Instance.CurGuide.GetType());
        Assert.Equal(step == null, Shown("PassInfoPanel/Finger"));
        Assert.True(Shown("CommonPanel"));
    }
}
