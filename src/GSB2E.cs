/*
 * Endless-mode transition state: on activation it plays screen effect 10004 and starts a coroutine
 * that, after 1.4 seconds, clears roles, exits the game scene, releases the environment and then
 * calls PopSwitchGS on the state manager.
 */
using UnityEngine;
using System.Collections;

public class GSB2E : GameState
{
    public GSB2E()
    {
        mGameMode = EGameMode.EndlessGame;
        mGameState = EGameState.GSB2E;
    }

    public override void SwitchGS()
    {
        base.SwitchGS();
    }

    protected override void OnActivity()
    {
        base.OnActivity();
        ScreenEffectManager.Instance.CreateScreenEffect(10004);
		GameInterface.Instance.DoCoroutine(new MonoCoroutine(SwitchBattle), null);
    }

    protected override void OnDeactivity()
    {
        base.OnDeactivity();
    }

    private IEnumerator SwitchBattle(ParamTable pt)
    {
        // Teardown waits out this delay, so the scene stays up for 1.4 seconds after activation.
        yield return new WaitForSeconds(1.4f);
        RoleService.Instance.ClearRole();
        CreateBattleSpaceManager.Instance.ExitGameScene();
        EnvironmentManager.Instance.ReleaseEnvironment();
        GameStateManager.Instance.PopSwitchGS();
    }
}
