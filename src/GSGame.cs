/// <summary>
/// A run: the current role, the game scene and the environment are made, swipes are taken, and the
/// run distance grows with the scaled time, so it stands still while paused.
/// </summary>
public class GSGame : GameState
{
    private const float RunSpeed = 10f;

    public GSGame()
    {
        mGameMode = EGameMode.NormalGame;
        mGameState = EGameState.GSGame;
    }

    protected override void OnActivity()
    {
        base.OnActivity();
        GameData.Renew();
        RoleService.Instance.CreateRole(DataCenter.Instance.RoleDataHandle.curRoleID);
        CreateBattleSpaceManager.Instance.CreateGameScene();
        EnvironmentManager.Instance.CreateEnvironment();
        PlayerControlManager.Instance.SetControllable(true);
        CreateAndGetUIPage<DLGamePanel>().Show();
    }

    protected override void OnDeactivity()
    {
        base.OnDeactivity();
        PlayerControlManager.Instance.SetControllable(false);
    }

    public override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        GameData.Instance.Distance += RunSpeed * deltaTime;
    }
}
