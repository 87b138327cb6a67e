/// <summary>
/// Declares shared enumerations and two callback delegate shapes, one taking no arguments and one
/// taking a single typed argument.
/// </summary>
public enum ActivityGameTab
{
    AOnlineDayTab,
    ASecondTab,
    ACubeZhuanPanTab,
    AExchangeTab,
    AOnlineTimeTab,
    None
}

public enum BtnState
{
    BtnGoFinish,
    BtnCanGet,
    BtnHadGet,
    BtnGameIn,
    BtnGameCanGet,
    BtnGameHadGet
}

public delegate void CyMessageDelegate();

public delegate void CyMessageDelegate<T>(T Parameter);

public enum DLGameInfo
{
    /// <summary>
    /// Numbering starts at 1, so the members run from 1 to 5 and none equals 0, the default of an
    /// unset field.
    /// </summary>
    HP_S = 1,
    HP_Add,
    Distance,
    PropStar,
    UIScore
}

public enum EAttackItemTriggerType
{
    TriggerMove,
    Automatic
}

public enum EBossLogicType
{
    /// <summary>
    /// Members take the values 1000 through 1004.
    /// </summary>
    Stand = 1000,
    Taunt,
    Attack,
    Dead,
    Enter
}

public enum ECamLogicType
{
    None,
    Static,
    Normal,
    DivingBoard,
    SuperRun,
    Fly,
    Openning,
}

public enum EGameMode
{
    UI,
    NormalGame,
    EndlessGame
}

public enum EGamePanelType
{
    Game,
    Lottery
}
