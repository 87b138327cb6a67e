/*
 * Drives the endless-mode page with the shared GameTest helpers: setting PlayerData fields before
 * Open so Show reads them, reading texts and sprite names back off the canvas, clicking, and
 * rebooting from saved prefs. The tests check what Show builds for the tower, the mission board
 * and the score lines, what a tower click or a button click changes, and that a claimed reward is
 * still there after Boot(false).
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessPanelTests : GameTest
{
    /// <summary>
    /// Canvas path of the board for the selected mission; each assert adds a child name to it.
    /// </summary>
    private const string Board = "EndlessPanel/TaskBoard/";

    /// <summary>
    /// Reads the name of the sprite on the Image at a canvas path; a missing object or Image
    /// throws, which fails the test.
    /// </summary>
    private static string Sprite(string path)
    {
        return Ui(path).GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void Show_BuildsTheTowerWithTheCurrentMissionSelected_AndAClickSelectsAnother()
    {
        Open<EndlessPanel>();
        // Tower items 1 to 5 carry their floor numbers as text, while item 0 exists but is hidden.
        for (int floor = 1; floor <= 5; floor++)
            Assert.Equal(floor.ToString(), Text("EndlessPanel/TowerScroll/Content/TaskItem" + floor + "/CountNum"));
        Assert.False(Shown("EndlessPanel/TowerScroll/Content/TaskItem0"));
        // On open the first mission is selected: item 1 shows the Floor10 sprite, item 2 the plain
        // Floor2 one, and the board describes 40 floors.
        Assert.Equal("Image/EndlessPanel/Floor10", Sprite("EndlessPanel/TowerScroll/Content/TaskItem1"));
        Assert.Equal("Image/EndlessPanel/Floor2", Sprite("EndlessPanel/TowerScroll/Content/TaskItem2"));
        Assert.Equal("Run 40 floors", Text(Board + "TaskCont/Dsc"));
        // Show also builds an IdleStage scene object holding three Animators.
        Assert.Equal(3, GameObject.Find("IdleStage").GetComponentsInChildren<Animator>().Length);

        // Clicking item 2 moves the selection: item 1 goes back to its plain sprite, item 2 takes
        // Floor20, and the board shows the second mission, locked because its state was never set
        // on this fresh profile.
        Click("EndlessPanel/TowerScroll/Content/TaskItem2");
        Assert.Equal("Image/EndlessPanel/Floor1", Sprite("EndlessPanel/TowerScroll/Content/TaskItem1"));
        Assert.Equal("Image/EndlessPanel/Floor20", Sprite("EndlessPanel/TowerScroll/Content/TaskItem2"));
        Assert.Equal("Run 80 floors", Text(Board + "TaskCont/Dsc"));
        Assert.True(Shown(Board + "LockTag"));
    }

    /// <summary>
    /// With 30 floors counted against the 40 of mission 1, states 0 and 1 show a slider at 30 / 40
    /// = 0.75, while states 2 and 3 show a full slider.
    /// </summary>
    [Theory]
    [InlineData(0, 0.75f)]
    [InlineData(1, 0.75f)]
    [InlineData(2, 1f)]
    [InlineData(3, 1f)]
    public void TaskBoard_ShowsTheStateOfTheSelectedMission(int state, float progress)
    {
        Player.EndlessState[1] = state;
        Player.CurEndlessTaskCnt = 30;
        Open<EndlessPanel>();
        // Only state 0 shows the lock tag; any state above 0 shows the task content, 2 the claim
        // button, 3 the claimed tag, and any state below 3 the reward amount.
        Assert.Equal(state == 0, Shown(Board + "LockTag"));
        Assert.Equal(state > 0, Shown(Board + "TaskCont"));
        Assert.Equal(state == 2, Shown(Board + "GainGrid/GainRewBtn"));
        Assert.Equal(state == 3, Shown(Board + "GainGrid/GainedTag"));
        Assert.Equal(state < 3, Shown(Board + "GainGrid/RewValue"));
        // The reward text and icon are filled in every state, including those where they are
        // hidden.
        Assert.Equal("x10", Text(Board + "GainGrid/RewValue"));
        Assert.Equal("Image/CommonIcon/20007", Sprite(Board + "GainGrid/RewType"));
        Assert.Equal(progress, Ui(Board + "TaskCont/TaskSlider").GetComponent<Slider>().value);
    }

    [Fact]
    public void GainReward_AddsTheProps_ShowsThem_AndSavesTheMissionAsClaimed()
    {
        Player.EndlessState[1] = 2;
        Open<EndlessPanel>();
        // Claiming adds ten of prop 20007, opens the shared prop popup with that single item, and
        // swaps the claim button for the claimed tag.
        Click(Board + "GainGrid/GainRewBtn");
        Assert.Equal(10, Player.DLPropDataInfo[20007]);
        Assert.True(Shown("DLGetPropPanel"));
        Assert.Equal("Image/DailyPanel/TitleCongratulationsGet", Sprite("DLGetPropPanel/Title"));
        Assert.Equal("x10", Text("DLGetPropPanel/PropList/PropItem1/Num"));
        Assert.Equal("Image/CommonIcon/20007", Sprite("DLGetPropPanel/PropList/PropItem1/Icon"));
        Assert.True(Shown(Board + "GainGrid/GainedTag"));
        Assert.False(Shown(Board + "GainGrid/GainRewBtn"));

        // Rebooting without clearing prefs shows that both the claimed state 3 and the prop count
        // were saved.
        Boot(false);
        Assert.Equal(3, Player.EndlessState[1]);
        Assert.Equal(10, Player.DLPropDataInfo[20007]);
    }

    [Theory]
    [InlineData(-8, 0)]
    [InlineData(0, 900)]
    public void Scores_DropTheWeeklyBestOnceAWeekHasTurned(int daysSinceRefresh, int weekly)
    {
        // A refresh time eight days back resets the weekly best to 0, while a refresh of today
        // keeps 900; the all-time best stays 5000 either way.
        Player.EndlessRefreshTime = DateTime.Now.AddDays(daysSinceRefresh);
        Player.WeeklyHighScore = 900;
        Player.HistoryHighScore = 5000;
        Open<EndlessPanel>();
        // The weekly line is read from the HighScore object and the all-time line from
        // WeeklyScore.
        Assert.Equal("本周最高分: " + weekly, Text("EndlessPanel/HighScore"));
        Assert.Equal("历史最高分: 5000", Text("EndlessPanel/WeeklyScore"));
    }

    [Fact]
    public void Buttons_StartAnEndlessRun_OpenTheRolePage_AndGoBackToTheMainPage()
    {
        EndlessPanel page = Open<EndlessPanel>();
        // The role button opens the character page with this page as its previous page and removes
        // the tower items from the canvas, so each later step calls Show before clicking.
        Click("EndlessPanel/CharaBtn");
        Assert.Same(page, UIManager.Instance.GetUIPage<CharacterPanel>().pPrePanel);
        Assert.Null(Ui("EndlessPanel/TowerScroll/Content/TaskItem1"));

        page.Show();
        Click("EndlessPanel/BackBtn");
        Assert.False(Shown("EndlessPanel"));
        Assert.True(Shown("MainPanel"));

        page.Show();
        // Start switches to the endless state with the endless game mode.
        Click("EndlessPanel/StartBtn");
        Assert.Equal(EGameState.GSEndless, State);
        Assert.Equal(EGameMode.EndlessGame, GameStateManager.Instance.pCurrentGS.pGameMode);
    }
}
