using UnityEngine;

/// <summary>
/// Owns the root of the game scene.
/// </summary>
public class CreateBattleSpaceManager : SingletonNoMono<CreateBattleSpaceManager>
{
    private GameObject mGameScene;

    public GameObject CreateGameScene()
    {
        ExitGameScene();
        mGameScene = new GameObject("GameScene");
        return mGameScene;
    }

    public void ExitGameScene()
    {
        Object.Destroy(mGameScene);
    }
}
