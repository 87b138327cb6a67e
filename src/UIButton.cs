/*
 * Collects click handlers and calls each one with the button's own object when the pointer clicks
 * it.
 */
using UnityEngine.EventSystems;

public class UIButton : UIImage, IPointerClickHandler
{
    public EventTriggerListener.VoidDelegate onClick;

    public void OnBindEventClick(EventTriggerListener.VoidDelegate handler)
    {
        onClick += handler;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
            onClick(gameObject);
    }
}
