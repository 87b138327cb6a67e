/*
 * Turns a left-button drag, or the first touch on Android, into one swipe gesture per press (up,
 * down, left or right) and passes it to registered IGesture listeners. UpdateInput runs on every
 * system update, but only does anything while SetControllable(true) is in effect. A press records
 * its start point, and the drag offset is then tested against direction thresholds. The first
 * match sets the gesture and marks the press handled. Notification locks the listener list, so
 * listeners that unregister during a callback are queued and removed once the loop ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 手势识别系统
/// </summary>
public class PlayerControlManager : SystemBase
{
    static object mLock = new object();
    static PlayerControlManager mInstance = null;
    /// <summary>
    /// Created on first access; the lock stops two threads that read it at the same moment from
    /// making separate instances.
    /// </summary>
    public static PlayerControlManager Instance
    {
        get
        {
            lock (mLock)
            {
                if (mInstance == null)
                {
                    mInstance = new PlayerControlManager();
                }
                return mInstance;
            }
        }
    }

    //-------------start----------------
    int VertInput = 0;
    bool bDoubleTapped = false;
    //-------------end----------------

    bool bControllable = false;

    // Touch Value
    private bool handledFingerMoveInput = true;
    private float fFingerMoveHorizThreshold = 130f;
    private float fFingerMoveVertThreshold = 35f;
    private float fTouchBeganPosX = 0f;
    private float fTouchBeganPosY = 0f;

    public void SetControllable(bool control)
    {
        bControllable = control;
    }

    protected override void OnInit()
    {
        base.OnInit();

        // These replace the field initial values: 75 pixels sideways for left and right, and 65
        // upward for up. The down test also compares against the 75 value.
        fFingerMoveHorizThreshold = 75f;
        fFingerMoveVertThreshold = 65f;
    }

    private Vector3 mousePos;

    private float time;

    protected override void OnSystemUpdate(float deltaTime)
    {
        base.OnSystemUpdate(deltaTime);

        UpdateInput();
    }

    /// <summary>
    /// Holds the last recognized direction. It stays set after the press ends until a new mouse
    /// press resets it or pGesture is written.
    /// </summary>
    EGestureType gesture = EGestureType.None;

    public EGestureType pGesture
    {
        set { gesture = value; }
        get { return gesture; }
    }

    void UpdateInput()
    {
        VertInput = 0;
        if (bControllable)
        {
            #region -------------PC Pad Gese-------------
            if (Input.GetMouseButtonDown(0))
            {
                // A new press resets the start point and gesture only when the previous press is
                // finished.
                if (handledFingerMoveInput)
                {
                    fTouchBeganPosX = Input.mousePosition.x;
                    fTouchBeganPosY = Input.mousePosition.y;

                    gesture = EGestureType.None;
                }

                handledFingerMoveInput = false;
            }

            if (Input.GetMouseButton(0) && !handledFingerMoveInput)
            {
                float OffX = Input.mousePosition.x - fTouchBeganPosX;
                float OffY = Input.mousePosition.y - fTouchBeganPosY;
                // The drag is downward and steeper than it is sideways. Down fires once the drop
                // passes 75, for example at offset (20, -80).
                if (OffY < 0 && Misc.Abs(OffX) < Misc.Abs(OffY))
                {
                    if (OffY < -fFingerMoveHorizThreshold)
                    {
                        handledFingerMoveInput = true;
                        gesture = EGestureType.Down;
                        NotifyGestureType();
                    }
                }
                else if (Misc.Abs(OffX) * Screen.height >= Misc.Abs(OffY) * Screen.width)
                {
                    if (OffX < -fFingerMoveHorizThreshold)
                    {
                        handledFingerMoveInput = true;
                        gesture = EGestureType.Left;
                        NotifyGestureType();
                    }
                    else if (OffX > fFingerMoveHorizThreshold)
                    {
                        handledFingerMoveInput = true;
                        gesture = EGestureType.Right;
                        NotifyGestureType();
                    }
                }
                else if (OffY > fFingerMoveVertThreshold)
                {
                    handledFingerMoveInput = true;
                    gesture = EGestureType.Up;
                    NotifyGestureType();
                }
            }

            // Releasing the button ends the press, so the next click starts a new measurement.
            if (Input.GetMouseButtonUp(0))
            {
                handledFingerMoveInput = true;
            }
            #endregion -------------------Pad---------------------

            #region ---------------Mobile Gese-------------------
            if (Application.platform == RuntimePlatform.Android)
            {
                if (Input.touchCount > 0)
                {
                    Touch touch = Input.GetTouch(0);
                    // Began restarts tracking for this touch, but unlike the mouse path it does
                    // not clear gesture.
                    if (touch.phase == TouchPhase.Began)
                    {
                        handledFingerMoveInput = false;
                        fTouchBeganPosX = touch.position.x;
                        fTouchBeganPosY = touch.position.y;
                    }

                    if (!handledFingerMoveInput)
                    {
                        float OffX = touch.position.x - fTouchBeganPosX;
                        float OffY = touch.position.y - fTouchBeganPosY;
                        if (OffY < 0 && Misc.Abs(OffX) < Misc.Abs(OffY))
                        {
                            if (OffY < -fFingerMoveHorizThreshold)
                            {
                                handledFingerMoveInput = true;
                                gesture = EGestureType.Down;
                                NotifyGestureType();
                            }
                        }
                        else if (Misc.Abs(OffX) >= Misc.Abs(OffY))
                        {
                            if (OffX < -fFingerMoveHorizThreshold)
                            {
                                handledFingerMoveInput = true;
                                gesture = EGestureType.Left;
                                NotifyGestureType();
                            }
                            else if (OffX > fFingerMoveHorizThreshold)
                            {
                                handledFingerMoveInput = true;
                                gesture = EGestureType.Right;
                                NotifyGestureType();
                            }
                        }
                        else if (OffY > fFingerMoveVertThreshold)
                        {
                            handledFingerMoveInput = true;
                            gesture = EGestureType.Up;
                            NotifyGestureType();
                        }
                    }
                }
                else
                {
                    // With no touch down, the Android path ends any press being tracked.
                    handledFingerMoveInput = true;
                }
            }
            #endregion -----------------------Mobile--------------------
        }
    }

    //-----------start--------------
    void NotifyGestureType()
    {
        // None is never sent, since every call site sets a direction before calling here.
        if (gesture != EGestureType.None)
        {
            BeginNotify();
            // Count is read on each pass, so a listener registered during a callback is also
            // called in this same loop.
            for (int i = 0; i < mNotifyList.Count; i++)
                mNotifyList[i].onDoGesture(gesture);
            EndNotify();
        }
    }

    List<IGesture> mNotifyList = new List<IGesture>();

    /// <summary>
    /// Adding the same listener twice has no effect.
    /// </summary>
    public void RegisterNotify(IGesture notify)
    {
        if (!mNotifyList.Contains(notify))
            mNotifyList.Add(notify);
    }

    bool mLockNotify = false;

    List<IGesture> mPendingDelList = new List<IGesture>();

    /// <summary>
    /// During a notify loop, removal is deferred to mPendingDelList so the list being iterated does
    /// not change under the loop.
    /// </summary>
    public void UnRegisterNotify(IGesture notify)
    {
        if (!mLockNotify)
        {
            if (mNotifyList.Contains(notify))
                mNotifyList.Remove(notify);
        }
        else
        {
            if (!mPendingDelList.Contains(notify))
                mPendingDelList.Add(notify);
        }

    }

    private void BeginNotify()
    {
        mLockNotify = true;
    }

    private void EndNotify()
    {
        // Clears the lock first, then drops the queued listeners, skipping any that are no longer
        // registered.
        mLockNotify = false;

        if (mPendingDelList.Count > 0)
        {
            for (int i = 0; i < mPendingDelList.Count; i++)
            {
                if (mNotifyList.Contains(mPendingDelList[i]))
                    mNotifyList.Remove(mPendingDelList[i]);
            }

            mPendingDelList.Clear();
        }
    }

    Vector3 RolePos = Vector3.zero;
    //-----------end-----------

}
