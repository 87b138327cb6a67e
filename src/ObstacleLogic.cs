public class ObstacleLogic
{
    /// <summary>
    /// A monster's attack round: Attack while it may still strike, End once it has.
    /// </summary>
    public enum EStabState
    {
        None,
        Attack,
        End
    }
}
