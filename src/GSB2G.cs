/*
 * Normal-mode counterpart of GSB2E with no screen effect: on activation a coroutine waits 1.4
 * seconds, then clears roles, exits the game scene, releases the environment and calls
 * PopSwitchGS.
 */
using UnityEngine;
using System.Collections;

public class GSB2G : GameState
{
    public GSB2G() {
        mGameMode = EGameMode.NormalGame;
        mGameState = EGameState.GSB2G;
    }

    public override void SwitchGS() {
        base.SwitchGS();
    }

    protected override void OnActivity() {
        base.OnActivity();

        GameInterface.Instance.DoCoroutine(new MonoCoroutine(SwitchBattle), null);
    }

    protected override void OnDeactivity() {
        base.OnDeactivity();
    }

    private IEnumerator SwitchBattle(ParamTable pt)
    {
        yield return new WaitForSeconds(1.4f);
        RoleService.Instance.ClearRole();
        CreateBattleSpaceManager.Instance.ExitGameScene();
        EnvironmentManager.Instance.ReleaseEnvironment();
        // The state switch comes last, after roles, scene and environment are released.
        GameStateManager.Instance.PopSwitchGS();
    }
}
