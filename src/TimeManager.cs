/*
 * Pauses or resumes scaled time by setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class TimeManager : SingletonNoMono<TimeManager>
{
    public void GamePause()
    {
        Time.timeScale = 0;
    }

    public void GameResume()
    {
        Time.timeScale = 1;
    }
}
