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

    public void SetSprit(Sprite sprite)
    {
        image.sprite = sprite;
    }
}
