using System.Collections.Generic;

/// <summary>
/// One config table: rows of type T by id.
/// </summary>
public static class ConfigDataT<T>
{
    public static Dictionary<int, T> dataMap = new Dictionary<int, T>();
}
