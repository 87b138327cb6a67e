/*
 * Feeds mouse and touch input frame by frame into a run and records the gestures
 * PlayerControlManager reports to registered IGesture listeners. The constructor marks group 1
 * done so no tutorial starts, enters the run state and registers the recording listener; each test
 * then drags, taps or touches and compares what was heard.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InputTests : GameTest
{
    /// <summary>
    /// Records each gesture it hears and, when set, unregisters the given listener from inside the
    /// notify call.
    /// </summary>
    private class Listener : IGesture
    {
        public List<EGestureType> heard = new List<EGestureType>();
        public IGesture unregisterOnHear;

        public void onDoGesture(EGestureType gesture)
        {
            heard.Add(gesture);
            if (unregisterOnHear != null)
                PlayerControlManager.Instance.UnRegisterNotify(unregisterOnHear);
        }
    }

    private readonly Listener mListener = new Listener();

    public InputTests()
    {
        Player.GuideGroup[1] = 1;
        GameStateManager.Instance.ChangeGS<GSGame>();
        PlayerControlManager.Instance.RegisterNotify(mListener);
    }

    /// <summary>
    /// Presses at (300, 600), moves by (dx, dy) twice over two frames and releases, so the total
    /// drag is twice dx and dy; dy 33 is a 66-unit drag up.
    /// </summary>
    private static void Swipe(float dx, float dy)
    {
        StandIn.Mouse(300, 600, true);
        StandIn.Frame(FrameTime);
        StandIn.Mouse(300 + dx, 600 + dy, true);
        StandIn.Frame(FrameTime);
        StandIn.Mouse(300 + 2 * dx, 600 + 2 * dy, true);
        StandIn.Frame(FrameTime);
        StandIn.Mouse(300 + 2 * dx, 600 + 2 * dy, false);
        StandIn.Frame(FrameTime);
    }

    /// <summary>
    /// Totals sit on either side of each threshold: up fires at 66 but not 65, down at -76 but not
    /// -75, left at -76, right at 76 but not 75. Each press fires at most one gesture.
    /// </summary>
    [Theory]
    [InlineData(0, 33, EGestureType.Up)]
    [InlineData(0, 32.5f, EGestureType.None)]
    [InlineData(0, -38, EGestureType.Down)]
    [InlineData(0, -37.5f, EGestureType.None)]
    [InlineData(-38, 0, EGestureType.Left)]
    [InlineData(38, 0, EGestureType.Right)]
    [InlineData(37.5f, 0, EGestureType.None)]
    public void Swipe_FiresOneGesturePerPress_PastItsThreshold(float dx, float dy, EGestureType expected)
    {
        Swipe(dx, dy);
        Assert.Equal(expected == EGestureType.None ? new EGestureType[0] : new[] { expected }, mListener.heard);
    }

    [Fact]
    public void Swipes_OnlyWhileARunTakesThem()
    {
        // The same drag fires in the run but not in the main state.
        Swipe(0, 60);
        GameStateManager.Instance.ChangeGS<GSMain>();
        Swipe(0, 60);
        Assert.Equal(new[] { EGestureType.Up }, mListener.heard);
    }

    [Fact]
    public void UnregisterDuringNotify_IsDeferredToTheEndOfTheGesture()
    {
        // Both listeners unregister the first listener inside their notify; the second still hears
        // the same gesture and the removal takes effect afterwards, so only the second hears the
        // next swipe.
        var second = new Listener { unregisterOnHear = mListener };
        mListener.unregisterOnHear = mListener;
        PlayerControlManager.Instance.RegisterNotify(second);
        Swipe(40, 0);
        Swipe(40, 0);
        Assert.Equal(new[] { EGestureType.Right }, mListener.heard);
        Assert.Equal(new[] { EGestureType.Right, EGestureType.Right }, second.heard);
    }

    [Fact]
    public void AndroidTouch_StartsAtTheTouchAndResetsWithNoFinger()
    {
        // On Android, touches drive input: the drag from y 100 to -100 gives one down gesture, a
        // frame with no touches resets, and a later moved touch without a began phase gives
        // nothing.
        Application.platform = RuntimePlatform.Android;
        StandIn.Touches(new Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) });
        StandIn.Frame(FrameTime);
        StandIn.Touches(new Touch { phase = TouchPhase.Moved, position = new Vector2(100, 30) });
        StandIn.Frame(FrameTime);
        StandIn.Touches(new Touch { phase = TouchPhase.Moved, position = new Vector2(100, -100) });
        StandIn.Frame(FrameTime);
        StandIn.Touches();
        StandIn.Frame(FrameTime);
        StandIn.Touches(new Touch { phase = TouchPhase.Moved, position = new Vector2(300, -100) });
        StandIn.Frame(FrameTime);
        Assert.Equal(new[] { EGestureType.Down }, mListener.heard);
    }

    [Fact]
    public void Tap_ShowsARippleOnlyInTheMainState_ForHalfASecondOfRealTime()
    {
        // In the main state a tap at (460, 740) shows the UI_06 ripple at (100, 100), and with
        // time scale 0 it still hides between 0.45 and 0.55 s, so it counts unscaled time.
        GameStateManager.Instance.ChangeGS<GSMain>();
        StandIn.Mouse(460, 740, true);
        StandIn.Frame(FrameTime);
        StandIn.Mouse(460, 740, false);
        Transform ripple = UIManager.Instance.GetCanvasTrans().Find("UI_06");
        Assert.True(ripple.gameObject.activeSelf);
        Assert.Equal(new Vector2(100, 100), ((RectTransform)ripple).anchoredPosition);

        Time.timeScale = 0;
        Wait(0.45f);
        Assert.True(ripple.gameObject.activeSelf);
        Wait(0.1f);
        Assert.False(ripple.gameObject.activeSelf);

        // During a run a tap shows no ripple.
        GameStateManager.Instance.ChangeGS<GSGame>();
        StandIn.Mouse(460, 740, true);
        StandIn.Frame(FrameTime);
        Assert.False(ripple.gameObject.activeSelf);
    }
}
