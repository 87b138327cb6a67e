/// <summary>
/// Names the spawn pools, and SpawnManager keeps one waiting list per value.
/// </summary>
public enum PoolName
{
    InputFeedBack
}
