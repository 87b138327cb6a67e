using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: the object the scene holds. Awake boots a fresh game (config, player data, systems,
/// the main state); every frame drives the systems and the current game state.
/// </summary>
public class GameInterface : MonoBehaviour
{
    public static GameInterface Instance { get; private set; }

    private CfgCollector mCfgCollector;
    private List<SystemBase> mSystems;

    void Awake()
    {
        Instance = this;
        // What the managers held for an earlier scene is dropped.
        GameStateManager.Renew();
        MessageCenter.Renew();
        GuideManager.Instance.CurGuide = null;
        PlayerControlManager.Instance.SetControllable(false);

        mCfgCollector = new DLCfgCollector();
        mCfgCollector.LoadCfg();
        DataCenter.Instance.Load();

        mSystems = new List<SystemBase> { GuideManager.Instance, PlayerControlManager.Instance, InputFeedback.Instance };
        foreach (SystemBase system in mSystems)
        {
            system.Init();
        }
        GameStateManager.Instance.ChangeGS<GSMain>();
    }

    void Update()
    {
        foreach (SystemBase system in mSystems)
        {
            system.Update(Time.deltaTime);
        }
        GameStateManager.Instance.pCurrentGS.OnUpdate(Time.deltaTime);
    }

    void LateUpdate()
    {
        foreach (SystemBase system in mSystems)
        {
            system.LateUpdate(Time.deltaTime);
        }
    }

    void OnLevelWasLoaded(int level)
    {
        foreach (SystemBase system in mSystems)
        {
            system.LevelWasLoaded(level);
        }
    }

    void OnDestroy()
    {
        mCfgCollector.Destroy();
    }

    public void DoCoroutine(MonoCoroutine co, ParamTable pt)
    {
        StartCoroutine(co(pt));
    }
}
