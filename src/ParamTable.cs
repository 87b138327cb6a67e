/// <summary>
/// Arguments handed to timer callbacks and coroutines.
/// </summary>
public class ParamTable
{
}
