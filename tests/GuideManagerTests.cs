/*
 * Checks when GuideManager accepts a guide step and what finishing one saves to PlayerData, using
 * canvas buttons made by GameTest.Button as the targets the steps point at.
 */
using Xunit;

public class GuideManagerTests : GameTest
{
    [Fact]
    public void StartGuide_RefusesFinishedSteps_DoneGroups_AndGroupsAfterAnOpenOne()
    {
        // Step 10 is refused once it is in FinishedGuides, step 7 is refused while group 1 is
        // still open so its page never opens, and step 6 is refused once group 1 is marked done.
        Player.FinishedGuides.Add(10);
        GuideManager.Instance.StartGuide(new GuidStep10SignDaily(Button("Sign")));
        Assert.Null(GuideManager.Instance.CurGuide);

        GuideManager.Instance.StartGuide(new GuidStep7AutoPassInfo());
        Assert.Null(GuideManager.Instance.CurGuide);
        Assert.False(Shown("PassInfoPanel"));

        Player.GuideGroup[1] = 1;
        GuideManager.Instance.StartGuide(new GuidStep6NextPass(Button("Next")));
        Assert.Null(GuideManager.Instance.CurGuide);
    }

    [Fact]
    public void FinishGuide_SavesStandaloneSteps_ClosesAGroupOnlyAtItsEndStep_AndKeepsProgressOnRestart()
    {
        Open<MainPanel>();
        GuideManager.Instance.StartGuide(new GuidStep10SignDaily(Button("Sign")));
        // The step raises the Sign button above the mask; clicking it saves step 10, closes the
        // guide panel and leaves the main page showing.
        Assert.True(Raised("Sign"));
        Click("Sign");
        Assert.Contains(10, Player.FinishedGuides);
        Assert.False(Shown("GuidePanel"));
        Assert.True(Shown("MainPanel"));

        // Group 1 stays open after step 3 and closes only on its end step 6; the 1.6 s wait lets
        // step 3 raise its button before the click.
        GuideManager.Instance.StartGuide(new GuidStep3Attack(Button("Atk")));
        Wait(1.6f);
        Click("Atk");
        Assert.Equal(0, Player.GuideGroup[1]);
        GuideManager.Instance.StartGuide(new GuidStep6NextPass(Button("Next")));
        Click("Next");
        Assert.Equal(1, Player.GuideGroup[1]);

        // After a reload both records are still there, and step 2 of the closed group is refused.
        Boot(false);
        Assert.Contains(10, Player.FinishedGuides);
        Assert.Equal(1, Player.GuideGroup[1]);
        GuideManager.Instance.StartGuide(new GuidStep2Introduce());
        Assert.Null(GuideManager.Instance.CurGuide);
    }
}
