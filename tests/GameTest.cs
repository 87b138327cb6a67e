using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test boots a fresh scene, as the host starts the game, and drives it with frames, clicks and
/// input.
/// </summary>
public abstract class GameTest
{
    protected const float FrameTime = 1f / 30f;

    protected GameTest()
    {
        Boot(true);
    }

    /// <summary>
    /// A new scene with a new GameInterface; fresh drops the saved player data first.
    /// </summary>
    protected static void Boot(bool fresh)
    {
        StandIn.Reset();
        if (fresh)
            PlayerPrefs.DeleteAll();
        GameObject scene = new GameObject("GameInterface");
        scene.AddComponent<GameInterface>();
        scene.SendMessage("OnLevelWasLoaded", 0);
    }

    protected static void Wait(float seconds)
    {
        for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime)
            StandIn.Frame(FrameTime);
    }

    protected static GameObject Ui(string path)
    {
        Transform found = UIManager.Instance.GetCanvasTrans().Find(path);
        return found == null ? null : found.gameObject;
    }

    protected static bool Shown(string path)
    {
        return Ui(path) != null && Ui(path).activeInHierarchy;
    }

    protected static void Click(string path)
    {
        StandIn.Click(Ui(path));
        StandIn.Frame(FrameTime);
    }

    protected static string Text(string path)
    {
        return Ui(path).GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static bool Raised(string path)
    {
        Canvas canvas = Ui(path).GetComponent<Canvas>();
        return canvas != null && canvas.overrideSorting;
    }

    protected static T Open<T>(object data = null) where T : UIBoxBase
    {
        T page = GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<T>(data);
        page.Show();
        return page;
    }

    /// <summary>
    /// A button element on the canvas for a guide step to point at.
    /// </summary>
    protected static UIButton Button(string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(UIManager.Instance.GetCanvasTrans(), false);
        UIButton button = go.AddComponent<UIButton>();
        button.Create();
        return button;
    }

    protected static PlayerData Player
    {
        get { return DataCenter.Instance.PlayerData; }
    }

    protected static EGameState State
    {
        get { return GameStateManager.Instance.pCurrentGS.pGameState; }
    }
}
