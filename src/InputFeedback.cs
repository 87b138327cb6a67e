/*
 * Shows a short-lived click marker on the UI canvas while the game is in its main state. On each
 * late update, a left click's screen position is converted into canvas coordinates, a pooled
 * marker is spawned there, and its spawn time is recorded. Entries older than half a second are
 * despawned and dropped from the list that tracks them.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class InputFeedback : SystemBase
{
    private class FeedbackUnit
    {
        public RectTransform feedBackTrans;
        /// <summary>
        /// Read from Time.realtimeSinceStartup, so the half-second lifetime ignores the game's time
        /// scale.
        /// </summary>
        public float createTime;
    }

    const string FEED_BACK_PATH = "Prefabs/DLEffects/UI_06";

    static object mLock = new object();
    static InputFeedback mInstance = null;
    public static InputFeedback Instance
    {
        get
        {
            lock (mLock)
            {
                if (mInstance == null)
                {
                    mInstance = new InputFeedback();
                }
                return mInstance;
            }
        }
    }

    List<FeedbackUnit> mList = new List<FeedbackUnit>();

    protected override void OnSystemLevelWasLoaded(int levelId)
    {
        base.OnSystemLevelWasLoaded(levelId);

        // Spawns one marker and despawns it at once on each level load, so nothing stays on screen
        // from this step.
        var feedBackTrans = SpawnManager.Instance.SpawnItemByPath(FEED_BACK_PATH, PoolName.InputFeedBack);
        SpawnManager.Instance.DespawnItem(feedBackTrans);
    }

    protected override void OnSystemLateUpdate(float deltaTime)
    {
        base.OnSystemLateUpdate(deltaTime);

        if (GameStateManager.Instance.pCurrentGS == null)
            return;

        if (GameStateManager.Instance.pCurrentGS.pGameState == EGameState.GSMain)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 position = Input.mousePosition;

                Vector2 pos = Vector2.zero;
                // Converts the screen point into the canvas's local space through the UI camera.
                // The result becomes the marker's anchoredPosition.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(UIManager.Instance.pCanvas.transform as RectTransform, position, UIManager.Instance.pUICamera, out pos);
                position = pos;

                var feedBackTrans = SpawnManager.Instance.SpawnItemByPath(FEED_BACK_PATH, PoolName.InputFeedBack) as RectTransform;
                // Passing false keeps the prefab's local values instead of preserving its world
                // position under the new parent.
                feedBackTrans.SetParent(UIManager.Instance.pCanvas.transform, false);

                feedBackTrans.anchoredPosition = position;

                FeedbackUnit unit = new FeedbackUnit();
                unit.feedBackTrans = feedBackTrans;
                unit.createTime = Time.realtimeSinceStartup;

                mList.Add(unit);
            }

            for (int i = 0; i < mList.Count; i++)
            {
                // The break removes at most one expired marker per frame, so after a burst of
                // clicks the rest are removed on following frames.
                if (Time.realtimeSinceStartup - mList[i].createTime > 0.5f)
                {
                    SpawnManager.Instance.DespawnItem(mList[i].feedBackTrans);
                    mList.RemoveAt(i);
                    break;
                }
            }
        }
    }
}
