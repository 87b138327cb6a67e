/*
 * Drives every UITweenPosition on its object at once: Play restarts each of them in the same
 * direction, and IsPlaying stays true while any one of them is still moving.
 */
using System.Linq;
using UnityEngine;

namespace UGUI
{
    /// <summary>
    /// Plays the position tweens on its object together.
    /// </summary>
    public class PlayTween : MonoBehaviour
    {
        public void Play(bool forward)
        {
            foreach (UITweenPosition tween in gameObject.GetComponents<UITweenPosition>())
            {
                tween.Play(forward);
            }
        }

        public bool IsPlaying()
        {
            return gameObject.GetComponents<UITweenPosition>().Any(tween => tween.IsPlaying());
        }
    }
}
