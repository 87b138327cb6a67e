/// <summary>
/// The main state, in UI mode; entering it shows DLOpeningPanel, either reused or newly created.
/// </summary>
public class GSMain : GameState
{
    public GSMain()
    {
        mGameMode = EGameMode.UI;
        mGameState = EGameState.GSMain;
    }

    protected override void OnActivity()
    {
        base.OnActivity();
        CreateAndGetUIPage<DLOpeningPanel>().Show();
    }
}
