/// <summary>
/// Monster states; ML_3DMonsterLogic plays each state's name as an Animator state.
/// </summary>
public enum EMonsterState
{
    Stand,
    Attack,
    HitDown,
    Dead
}
