/*
 * On every show the panel drops the items it added before, sets the title sprite from imagePath
 * followed by title, then copies PropItem0 once per prop.
 */
using System.Collections.Generic;

/// <summary>
/// Shows the props of its GetPropContextInfo: one copy of PropItem0 a prop, with its icon and count.
/// </summary>
public class DLGetPropPanel : UIBoxBase
{
    private const string PropIconPath = "Image/CommonIcon/{0}";

    protected override void OnShow()
    {
        base.OnShow();
        RemoveDynamicElements();
        GetPropContextInfo context = (GetPropContextInfo)pData;
        GetElement<UIImage>("Title").SetSprite(ObjectLoader.GetSpriteBySpriteHolder(context.imagePath + context.title));

        UIElement template = GetElement<UIElement>("PropList/PropItem0");
        int index = 0;
        foreach (KeyValuePair<int, int> prop in context.props)
        {
            // Copies are numbered from 1: props {101: 3} give PropItem1 with icon
            // Image/CommonIcon/101 and text "x3".
            index++;
            UIElement item = AddElement<UIElement>(template.gameObject, "PropItem" + index);
            item.GetElement<UIImage>("Icon").SetSprite(ObjectLoader.GetSpriteBySpriteHolder(string.Format(PropIconPath, prop.Key)));
            item.GetElement<UIText>("Num").SetText("x" + prop.Value);
            item.Show();
        }
    }
}
