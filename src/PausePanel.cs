/*
 * Acts as the pause menu for a running game: showing it pauses TimeManager. Its three buttons go
 * through one handler that tells them apart by name, and each acts according to the current game
 * state or mode. Restart and leave resume the clock before changing state, while continue reopens
 * the game page and calls StartNumFlash on it.
 */
using System;
using BELLATIX.FSM;
using UnityEngine;
using UnityEngine.UI;

public class PausePanel : UIBoxBase
{
    protected override void OnCreate()
    {
        base.OnCreate();

        // All three buttons share ButtonClick, which matches on GameObject name, so a renamed
        // button would match no branch and do nothing.
        GetElement<UIButton>("InfoList/ContinueBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("InfoList/RestartBtn").OnBindEventClick(ButtonClick);
        GetElement<UIButton>("InfoList/BackMapBtn").OnBindEventClick(ButtonClick);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // 设置是的NCD倒计时不转;
        TimeManager.Instance.GamePause();

    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    void ButtonClick(GameObject go)
    {
        base.OnButtonClick(go);

        if (go.name.Equals("ContinueBtn"))
        {
            // In a state not listed here, nothing happens and the panel stays open with the clock
            // still paused.
            if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSGame)
            {
                ContinueGame<DLGamePanel>();
            }
            else if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSBattleSpace)
            {
                ContinueGame<BattleSpacePanel>();
            }
            else if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSEndless)
            {
                ContinueGame<DLGamePanel>();
            }
        }
        else if (go.name.Equals("RestartBtn"))
        {
            // The first check reads pGameMode and the others read pGameState. NormalGame restarts
            // through RestartGame whatever the state, battle space also restarts into GSGame, and
            // endless starts a new GSEndless.
            if (GameStateManager.Instance.pCurrentGS.pGameMode == EGameMode.NormalGame)
            {
                RestartGame();
            }
            else if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSBattleSpace)
            {
                RestartGame();
            }
            else if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSEndless)
            {
                Hide();
                TimeManager.Instance.GameResume();
                GameStateManager.Instance.ChangeGS<GSEndless>();
            }
        }
        else if (go.name.Equals("BackMapBtn"))
        {

            if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSGame)
            {
                BackMapGame();
                
            }
            else if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSBattleSpace)
            {
                BackMapGame();
            }
            else if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSEndless)
            {
                // Endless leaves for GSMain directly, with the same hide and resume steps that
                // BackMapGame uses.
                Hide();
                TimeManager.Instance.GameResume();
                GameStateManager.Instance.ChangeGS<GSMain>();
            }
        }
    }

    /// <summary>
    /// 继续游戏界面
    /// </summary>
    public void ContinueGame<T>() where T : UIBoxBase
    {
        // Does not call GameResume. The page is created or fetched on the current state first, so
        // the UIManager lookup below finds it.
        Hide();
        GameStateManager.Instance.pCurrentGS.CreateAndGetUIPage<T>();
        UIManager.Instance.GetUIPage<T>().StartNumFlash();      // 继续游戏数字调用复原
    }

    /// <summary>
    /// 重新游戏界面
    /// </summary>
    public void RestartGame()
    {
        Hide();
        // Resumes before the state change, so the clock paused in OnShow is not left paused for
        // the new GSGame state.
        TimeManager.Instance.GameResume();
        GameStateManager.Instance.ChangeGS<GSGame>();
    }


    /// <summary>
    /// 没有完成游戏退出||clean up;
    /// </summary>
    /// <param name="go"></param>
    void OnGameInsideQuitConfirm(GameObject go)
    {
        EnergyManager.Instance.EnergyPackageShow();
    }


    /// <summary>
    /// 返回地图界面
    /// </summary>
    public void BackMapGame()
    {
        Hide();
        // Resumes the clock paused in OnShow, then leaves the game for the main state.
        TimeManager.Instance.GameResume();
        GameStateManager.Instance.ChangeGS<GSMain>();
    }

}
