/// <summary>
/// Names the states the game can be in; None is the zero default.
/// </summary>
public enum EGameState
{
    None,
    GSMain,
    GSLoading,
    GSSelect,
    GSGame, // Game start
	GSG2B,
	GSBattleSpace,
    GSB2G,
	GSEndless,
	GSE2B,
	GSB2E,
	GSLottery,
	GSG2L,
	GSL2G,
}
