using System.Collections;
using UnityEngine;

/// <summary>
/// A UI page: it keeps the data and the calling page it was opened with.
/// </summary>
public class UIBoxBase : UIElement
{
    public object pData { get; set; }
    public UIBoxBase pPrePanel { get; set; }

    public Canvas pCanvas
    {
        get { return GetComponent<Canvas>(); }
    }

    protected virtual void OnButtonClick(GameObject go)
    {
        AudioManager.Instance.PlayAudio("button", UIManager.Instance.GetCanvasTrans(), false, true, EnumDataDef.AudioType.Sound, 0f);
    }

    /// <summary>
    /// Counts 3, 2, 1 on the page's NumFlash text in real time, then resumes the game.
    /// </summary>
    public void StartNumFlash()
    {
        StartCoroutine(NumFlash());
    }

    private IEnumerator NumFlash()
    {
        UIText numFlash = GetElement<UIText>("NumFlash");
        numFlash.Show();
        for (int num = 3; num > 0; num--)
        {
            numFlash.SetText(num.ToString());
            float until = Time.realtimeSinceStartup + 1f;
            while (Time.realtimeSinceStartup < until)
                yield return null;
        }
        numFlash.Hide();
        TimeManager.Instance.GameResume();
    }
}
