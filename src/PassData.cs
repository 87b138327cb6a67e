using System.Collections.Generic;

/// <summary>
/// Config row of a pass: its goals (gameMode) and the texts of its second and third star.
/// </summary>
public class PassData
{
    public Dictionary<int, int> gameMode;
    public string star2Content;
    public string star3Content;
}
