/*
 * Follows the tutorial that starts one frame into a run on a fresh profile, moving through steps 2
 * to 5 with waits and clicks and checking at each point the current step, the raised buttons, the
 * time scale and whether distance grows.
 */
using UnityEngine;
using Xunit;

public class InGameTutorialTests : GameTest
{
    [Fact]
    public void GamePanel_RunsSteps2To5_WithTheirDelaysHighlightsPausesAndJumps()
    {
        GameStateManager.Instance.ChangeGS<GSGame>();
        StandIn.Frame(FrameTime);
        Assert.IsType<GuidStep2Introduce>(GuideManager.Instance.CurGuide);
        // A mask click at once is ignored; after another 0.2 s the same click moves on to step 3.
        Click("GuidePanel/Mask");
        Assert.IsType<GuidStep2Introduce>(GuideManager.Instance.CurGuide);

        Wait(0.2f);
        Click("GuidePanel/Mask");
        Assert.IsType<GuidStep3Attack>(GuideManager.Instance.CurGuide);
        // Step 3 lets time run for between 1.4 and 1.6 s, then raises attack and sets time scale
        // to 0, so the distance stays the same through the next second.
        Wait(1.4f);
        Assert.Equal(1f, Time.timeScale);
        Wait(0.2f);
        Assert.True(Raised("DLGamePanel/AtkBtn"));
        Assert.Equal(0f, Time.timeScale);
        float distance = GameData.Instance.Distance;
        Wait(1f);
        Assert.Equal(distance, GameData.Instance.Distance);

        Click("DLGamePanel/AtkBtn");
        Assert.False(Raised("DLGamePanel/AtkBtn"));
        Assert.IsType<GuidStep4SingleJump>(GuideManager.Instance.CurGuide);
        Assert.True(Raised("DLGamePanel/JumpBtn"));
        Assert.Equal(0f, Time.timeScale);

        // Step 5 raises jump twice, once within 4.6 s and again within 0.5 s of the first click,
        // each time freezing time until clicked; after the second click the panel closes and time
        // runs, yet group 1 is still 0.
        Click("DLGamePanel/JumpBtn");
        Assert.IsType<GuidStep5DoubleJump>(GuideManager.Instance.CurGuide);
        Wait(0.5f);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(GameData.Instance.Distance > distance);
        Wait(4.1f);
        Assert.True(Raised("DLGamePanel/JumpBtn"));
        Assert.Equal(0f, Time.timeScale);

        Click("DLGamePanel/JumpBtn");
        Assert.False(Raised("DLGamePanel/JumpBtn"));
        Assert.Equal(1f, Time.timeScale);
        Wait(0.5f);
        Assert.True(Raised("DLGamePanel/JumpBtn"));
        Assert.Equal(0f, Time.timeScale);

        Click("DLGamePanel/JumpBtn");
        Assert.False(Shown("GuidePanel"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, Player.GuideGroup[1]);
    }
}
