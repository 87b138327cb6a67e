using System.Collections.Generic;

public class GameStateManager : SingletonNoMono<GameStateManager>
{
    private Stack<GameState> mHistory = new Stack<GameState>();

    public GameState pCurrentGS { get; private set; }

    /// <summary>
    /// Leaves the current state, keeps it in the history and switches to a new T.
    /// </summary>
    public void ChangeGS<T>() where T : GameState, new()
    {
        if (pCurrentGS != null)
        {
            pCurrentGS.LeaveGS();
            mHistory.Push(pCurrentGS);
        }
        pCurrentGS = new T();
        pCurrentGS.SwitchGS();
    }

    /// <summary>
    /// Leaves the current state and switches back to the one before it.
    /// </summary>
    public void PopSwitchGS()
    {
        if (mHistory.Count == 0)
            return;
        pCurrentGS.LeaveGS();
        pCurrentGS = mHistory.Pop();
        pCurrentGS.SwitchGS();
    }
}
