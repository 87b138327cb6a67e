/*
 * Caches the object's RawImage when the element is first created.
 */
using UnityEngine.UI;

public class UIRawImage : UIElement
{
    public RawImage rawImage;

    protected override void OnCreate()
    {
        base.OnCreate();
        rawImage = GetComponent<RawImage>();
    }
}
