/// <summary>
/// An endless run: the same run as GSGame, in the endless mode.
/// </summary>
public class GSEndless : GSGame
{
    public GSEndless()
    {
        mGameMode = EGameMode.EndlessGame;
        mGameState = EGameState.GSEndless;
    }
}
