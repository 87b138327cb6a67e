/*
 * Checks the pause, about, activity and mission pages. EnterRun marks group 1 done so no tutorial
 * starts, enters the given run state and lets one frame pass; the pause tests cover both run kinds
 * and the other pages open on the main state.
 */
using UnityEngine;
using Xunit;

public class PageTests : GameTest
{
    private static void EnterRun<T>() where T : GameState, new()
    {
        Player.GuideGroup[1] = 1;
        GameStateManager.Instance.ChangeGS<T>();
        StandIn.Frame(FrameTime);
    }

    [Theory]
    [InlineData(EGameState.GSGame)]
    [InlineData(EGameState.GSEndless)]
    public void Pause_StopsTheRun_AndContinueResumesAfterTheCountdown(EGameState state)
    {
        if (state == EGameState.GSGame)
            EnterRun<GSGame>();
        else
            EnterRun<GSEndless>();
        // Opening the pause page sets time scale to 0.
        Open<PausePanel>();
        Assert.Equal(0f, Time.timeScale);

        // Continue closes the pause and starts a countdown on the game panel: "3" at once, "2"
        // after 1 s, time still at 0 at 2.9 s, and by 3.1 s the countdown is hidden and time is
        // back to 1.
        Click("PausePanel/InfoList/ContinueBtn");
        Assert.False(Shown("PausePanel"));
        Assert.Equal("3", Text("DLGamePanel/NumFlash"));
        Wait(1f);
        Assert.Equal("2", Text("DLGamePanel/NumFlash"));
        Wait(1.9f);
        Assert.Equal(0f, Time.timeScale);
        Wait(0.2f);
        Assert.False(Shown("DLGamePanel/NumFlash"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Continue_OutsideARun_LeavesThePauseOpen()
    {
        // Outside a run, Continue leaves the pause page open and time at 0.
        Open<PausePanel>();
        Click("PausePanel/InfoList/ContinueBtn");
        Assert.True(Shown("PausePanel"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Theory]
    [InlineData(EGameState.GSGame, "RestartBtn", EGameState.GSGame)]
    [InlineData(EGameState.GSEndless, "RestartBtn", EGameState.GSEndless)]
    [InlineData(EGameState.GSGame, "BackMapBtn", EGameState.GSMain)]
    [InlineData(EGameState.GSEndless, "BackMapBtn", EGameState.GSMain)]
    public void RestartAndBackToMap_LeaveTheRunResumed(EGameState state, string button, EGameState next)
    {
        if (state == EGameState.GSGame)
            EnterRun<GSGame>();
        else
            EnterRun<GSEndless>();
        // Restart builds a new state of the same kind and BackMap goes to the main state; either
        // way time is 1 and the pause page is destroyed, not just hidden.
        GameState run = GameStateManager.Instance.pCurrentGS;
        Open<PausePanel>();
        Click("PausePanel/InfoList/" + button);
        Assert.NotSame(run, GameStateManager.Instance.pCurrentGS);
        Assert.Equal(next, State);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Ui("PausePanel"));
    }

    [Fact]
    public void About_ShowsTheChannelTexts_AndCloses()
    {
        Open<DLAboutUSPanel>();
        // Both texts come from the channel data.
        Assert.Equal("A runner game. Version 1.0", Text("DLAboutUSPanel/GameInfoList/AbouInfo"));
        Assert.Equal("This game is for entertainment only.", Text("DLAboutUSPanel/GameInfoList/StateMents"));
        Click("DLAboutUSPanel/Close");
        Assert.False(Shown("DLAboutUSPanel"));
    }

    [Fact]
    public void Activity_ShowsTheExplanationAndTheCollectedCounts_ClearedOnReuse()
    {
        Player.DLPropDataInfo[20013] = 12;
        Player.DLPropDataInfo[20009] = 4;
        // The first count line shows prop 20013 and the second prop 20009, each over 50.
        DLActiviyExplicationPanel page = Open<DLActiviyExplicationPanel>();
        page.SetParam(3);
        Assert.Equal("Collect phone credit and totems in the runs and exchange them.", Text("DLActiviyExplicationPanel/ContextTxt"));
        Assert.Equal("已搜集话费：12/50元", Text("DLActiviyExplicationPanel/ContextTxtEx1"));
        Assert.Equal("已搜集图腾：4/50个", Text("DLActiviyExplicationPanel/ContextTxtEx2"));

        // SetParam 2 fills only the phone-credit line and 1 neither; lines a mode does not use are
        // emptied, so nothing from an earlier call stays.
        page.SetParam(2);
        Assert.Equal("已搜集话费：12/50元", Text("DLActiviyExplicationPanel/ContextTxtEx1"));
        Assert.Equal("", Text("DLActiviyExplicationPanel/ContextTxtEx2"));

        page.SetParam(1);
        Assert.Equal("Sign in every day for a gift.", Text("DLActiviyExplicationPanel/ContextTxt"));
        Assert.Equal("", Text("DLActiviyExplicationPanel/ContextTxtEx1"));
        Click("DLActiviyExplicationPanel/SureBtn");
        Assert.False(Shown("DLActiviyExplicationPanel"));
    }

    [Fact]
    public void Mission_ClosesOnBack()
    {
        Open<MissionPanel>();
        Click("MissionPanel/BackBtn");
        Assert.False(Shown("MissionPanel"));
    }
}
