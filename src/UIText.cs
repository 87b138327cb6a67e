/*
 * Caches the object's Text at creation, so SetText can write straight into it.
 */
using UnityEngine.UI;

public class UIText : UIElement
{
    private Text mText;

    protected override void OnCreate()
    {
        base.OnCreate();
        mText = GetComponent<Text>();
    }

    public void SetText(string text)
    {
        mText.text = text;
    }
}
