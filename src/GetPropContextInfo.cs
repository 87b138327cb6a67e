using System.Collections.Generic;

/// <summary>
/// What DLGetPropPanel shows: the props got (id -> count) and its title sprite's path and name.
/// </summary>
public class GetPropContextInfo
{
    public Dictionary<int, int> props;
    public string imagePath;
    public string title;

    public GetPropContextInfo(Dictionary<int, int> props, string imagePath, string title)
    {
        this.props = props;
        this.imagePath = imagePath;
        this.title = title;
    }
}
