/// <summary>
/// The values of the current run; GSGame starts a fresh one.
/// </summary>
public class GameData : SingletonNoMono<GameData>
{
    public float Distance;
    public int CurHp;
}
