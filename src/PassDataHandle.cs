using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The passes: the one selected, and each pass's high score, rank and stars (index 0 = pass 1).
/// </summary>
public class PassDataHandle
{
    public int curGamePass = 1;
    public List<int> HighScores = NewList();
    public List<int> Rank = NewList();
    public List<int> PassInfo = NewList();

    private static List<int> NewList()
    {
        return Enumerable.Repeat(0, ConfigDataT<PassData>.dataMap.Count).ToList();
    }
}
