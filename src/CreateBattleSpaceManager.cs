using UnityEngine;

/// <summary>
/// Owns the root of the game scene.
/// </summary>
public class CreateBattleSpaceManager : SingletonNoMono<CreateBattleSpaceManager>
{
    private GameObject mGameScene;

    public void CreateGameScene()
    {
        ExitGameScene();
        mGameScene = new GameObject("GameScene");
    }

    public void ExitGameScene()
    {
        Object.Destroy(mGameScene);
    }
}
