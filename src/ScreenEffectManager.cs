using UnityEngine;

public class ScreenEffectManager : SingletonNoMono<ScreenEffectManager>
{
    private const string ScreenEffectPath = "Prefabs/ScreenEffect/{0}";

    /// <summary>
    /// Plays the full-screen effect prefab of that id on the UI canvas.
    /// </summary>
    public void CreateScreenEffect(int id)
    {
        MiscUIAnimation.EffectStaticPlay(UIManager.Instance.GetCanvasTrans(), string.Format(ScreenEffectPath, id), Vector3.one);
    }
}
