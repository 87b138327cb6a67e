/*
 * Caches the object's Image at creation, so SetSprite needs Create to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImage : UIElement
{
    public Image image;

    protected override void OnCreate()
    {
        base.OnCreate();
        image = GetComponent<Image>();
    }

    public void SetSprite(Sprite sprite)
    {
        image.sprite = sprite;
    }
}
