/// <summary>
/// RoadBase subclass with only an empty public constructor and no behavior of its own.
/// </summary>
public class StaticRoad : RoadBase
{
    public StaticRoad()
    {

    }
}
