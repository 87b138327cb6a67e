/*
 * Tweens a local position linearly between two points over scaled frame time. Begin or Play starts
 * a run, Update advances it until the duration is reached, and then an optional callback runs
 * once.
 */
using System;
using UnityEngine;

namespace UGUI
{
    /// <summary>
    /// Moves its object's local position from one point to another over duration seconds.
    /// </summary>
    public class UITweenPosition : MonoBehaviour
    {
        public Vector3 from;
        public Vector3 to;
        public float duration = 1f;

        private float mElapsed;
        private bool mPlaying;
        private Action mOnFinished;

        public bool IsPlaying()
        {
            return mPlaying;
        }

        /// <summary>
        /// Reuses the object's existing tween if it has one, overwriting its settings before
        /// playing forward.
        /// </summary>
        public static UITweenPosition Begin(GameObject go, float duration, Vector3 from, Vector3 to, Action onFinished)
        {
            UITweenPosition tween = go.GetComponent<UITweenPosition>();
            if (tween == null)
            {
                tween = go.AddComponent<UITweenPosition>();
            }
            tween.duration = duration;
            tween.from = from;
            tween.to = to;
            tween.mOnFinished = onFinished;
            tween.Play(true);
            return tween;
        }

        /// <summary>
        /// Forward plays from -> to, backward to -> from.
        /// </summary>
        public void Play(bool forward)
        {
            if (!forward)
            {
                // The swap stays in the fields, so a Play(true) after Play(false) runs from the
                // original to back toward the original from.
                Vector3 start = to;
                to = from;
                from = start;
            }
            mElapsed = 0;
            mPlaying = true;
            transform.localPosition = from;
        }

        void Update()
        {
            if (!mPlaying)
                return;
            mElapsed += Time.deltaTime;
            // Lerp clamps its fraction at 1, so overshooting lands exactly on to. With duration 1,
            // a frame of 0.25 s puts the object a quarter of the way.
            transform.localPosition = Vector3.Lerp(from, to, mElapsed / duration);
            if (mElapsed >= duration)
            {
                // This is cleared before the callback, so the callback can start another play.
                mPlaying = false;
                if (mOnFinished != null)
                    mOnFinished();
            }
        }
    }
}
