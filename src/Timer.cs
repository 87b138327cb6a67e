using System;

/// <summary>
/// Counts the time it is given through Update and calls back once when the total is reached.
/// </summary>
public class Timer
{
    private float mTotalTime;
    private float mElapsed;
    private bool mFired;
    private Action<ParamTable> mCallback;

    public static Timer CreateTimer(float totalTime, Action<ParamTable> callback)
    {
        return new Timer { mTotalTime = totalTime, mCallback = callback };
    }

    public void Update(float deltaTime)
    {
        if (mFired)
            return;
        mElapsed += deltaTime;
        if (mElapsed >= mTotalTime)
        {
            // Marked first, so the callback may Reset the timer for another round.
            mFired = true;
            mCallback(null);
        }
    }

    public void SetTotalTime(float totalTime)
    {
        mTotalTime = totalTime;
    }

    public void Reset()
    {
        mElapsed = 0;
        mFired = false;
    }
}
