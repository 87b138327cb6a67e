/*
 * Checks the opening page shown at boot: its start button ignores clicks until the prompt tween
 * ends, then leads to the daily sign-in page or the main menu.
 */
using Xunit;

public class OpeningTests : GameTest
{
    [Fact]
    public void Start_ShowsOpeningPage_WhoseStartTakesClicksOnlyAfterThePromptTween()
    {
        // At 0.5 s the prompt shows but a click does nothing; by 1.1 s a click opens the main
        // menu.
        Wait(0.5f);
        Assert.True(Shown("DLOpeningPanel/StartBtn/ClickToContinue"));
        Click("DLOpeningPanel/StartBtn");
        Assert.False(Shown("DLMainMenuPanel"));

        Wait(0.6f);
        Click("DLOpeningPanel/StartBtn");
        Assert.True(Shown("DLMainMenuPanel"));
        Assert.False(Shown("DLOpeningPanel"));
    }

    [Theory]
    [InlineData(true, false, 0, true)]
    [InlineData(false, false, 0, false)]
    [InlineData(true, true, 0, false)]
    [InlineData(true, false, 1, false)]
    public void OpeningStart_ShowsDailyPageOnceADay_OnlyAfterSectionTwoWithDaySevenOpen(bool sectionTwoDone, bool daySevenSigned, int btOffice, bool daily)
    {
        // The daily page opens only when group 2 is done, day seven (index 6) is unsigned and
        // BTOffice is 0; a second start click always ends on the main menu.
        Player.GuideGroup[2] = sectionTwoDone ? 1 : 0;
        Player.DailySignDays[6] = daySevenSigned;
        SystemCaller.Instance.pChannel.BTOffice = btOffice;
        try
        {
            Wait(1.1f);
            Click("DLOpeningPanel/StartBtn");
            Assert.Equal(daily, Shown("DLDailyPanel"));
            Assert.Equal(!daily, Shown("DLMainMenuPanel"));

            Click("DLOpeningPanel/StartBtn");
            Assert.True(Shown("DLMainMenuPanel"));
        }
        finally
        {
            // BTOffice goes back to 0 even when an assert fails, so later tests start from 0.
            SystemCaller.Instance.pChannel.BTOffice = 0;
        }
    }
}
