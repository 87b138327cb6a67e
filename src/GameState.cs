using System.Collections.Generic;

/// <summary>
/// A game state owns the UI pages it creates; leaving the state hides and destroys them.
/// </summary>
public class GameState
{
    protected EGameMode mGameMode;
    protected EGameState mGameState;

    private List<UIBoxBase> mPages = new List<UIBoxBase>();

    public EGameMode pGameMode
    {
        get { return mGameMode; }
    }

    public EGameState pGameState
    {
        get { return mGameState; }
    }

    public virtual void SwitchGS()
    {
        OnActivity();
    }

    public void LeaveGS()
    {
        OnDeactivity();
    }

    protected virtual void OnActivity() { }

    protected virtual void OnDeactivity()
    {
        foreach (UIBoxBase page in mPages)
        {
            if (page == null)
                continue;
            if (page.gameObject.activeSelf)
                page.Hide();
            UIManager.Instance.DestroyUIPage(page);
        }
        mPages.Clear();
    }

    public virtual void OnUpdate(float deltaTime) { }

    /// <summary>
    /// The page from UIManager, or a new one that this state then owns; data and prePanel are
    /// handed to it either way.
    /// </summary>
    public T CreateAndGetUIPage<T>(object data = null, UIBoxBase prePanel = null) where T : UIBoxBase
    {
        T page = UIManager.Instance.GetUIPage<T>();
        if (page == null)
        {
            page = UIManager.Instance.CreateUIPage<T>();
            mPages.Add(page);
        }
        page.pData = data;
        page.pPrePanel = prePanel;
        return page;
    }

    public T GetUIPage<T>() where T : UIBoxBase
    {
        return UIManager.Instance.GetUIPage<T>();
    }
}
