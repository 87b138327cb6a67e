using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The player's progress. A new player has every tutorial group open, the first endless mission in
/// progress and the rest locked, and none of the props.
/// </summary>
public class PlayerData
{
    public List<int> FinishedGuides = new List<int>();
    public Dictionary<int, int> GuideGroup = new Dictionary<int, int> { { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 }, { 5, 0 } };
    public int SuperQiangBought;

    /// <summary>
    /// Endless mission id -> 0 locked, 1 in progress, 2 done, 3 reward claimed.
    /// </summary>
    public Dictionary<int, int> EndlessState;
    public int curEndlessTaskID;
    public int CurEndlessTaskCnt;
    public DateTime EndlessRefreshTime;
    public int WeeklyHighScore;
    public int HistoryHighScore;

    /// <summary>
    /// Prop id -> count: 20007 surprise stars, 20009 totems, 20013 phone credit.
    /// </summary>
    public Dictionary<int, int> DLPropDataInfo = new Dictionary<int, int> { { 20007, 0 }, { 20009, 0 }, { 20013, 0 } };
    public int AwardStars;

    /// <summary>
    /// When the daily page was last shown, whether today is signed, and the signed days of the
    /// seven-day cycle.
    /// </summary>
    public DateTime DLDailyTime;
    public bool DailySigned;
    public bool[] DailySignDays = new bool[7];

    public PlayerData()
    {
        EndlessState = ConfigDataT<MissionNoEndData>.dataMap.Keys.ToDictionary(id => id, id => 0);
        curEndlessTaskID = EndlessState.Keys.First();
        EndlessState[curEndlessTaskID] = 1;
    }

    public void AllAdd(int type, int num)
    {
        DLPropDataInfo[type] += num;
    }

    public void DailyFlagClean()
    {
        DailySigned = false;
    }

    public bool DailyDayCheck(int day)
    {
        return DailySignDays[day];
    }
}
