using UnityEngine;

public class AudioManager : SingletonNoMono<AudioManager>
{
    /// <summary>
    /// Plays the clip Audio/(name) from a source under parent after delay seconds; a source that
    /// does not loop and is autoDestroy goes when the clip ends.
    /// </summary>
    public void PlayAudio(string name, Transform parent, bool loop, bool autoDestroy, EnumDataDef.AudioType type, float delay)
    {
        GameObject go = new GameObject(type + "_" + name);
        go.transform.SetParent(parent, false);
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = Resources.Load<AudioClip>("Audio/" + name);
        source.loop = loop;
        source.PlayDelayed(delay);
        if (autoDestroy && !loop)
            Object.Destroy(go, delay + source.clip.length);
    }
}
