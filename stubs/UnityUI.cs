// Stand-in for Unity's UI package (UnityEngine.UI) and event system (UnityEngine.EventSystems):
// the graphics keep their values for the host's dump; clicks come from the host (StandIn.Click).
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;

        public void SetNativeSize()
        {
            ((RectTransform)transform).sizeDelta = sprite.rect.size;
        }
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class CanvasScaler : MonoBehaviour
    {
        public Vector2 referenceResolution = new Vector2(800, 600);
        public float matchWidthOrHeight;
    }

    public class GraphicRaycaster : MonoBehaviour
    {
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }

    public class EventTrigger : MonoBehaviour, IPointerClickHandler
    {
        public virtual void OnPointerClick(PointerEventData eventData)
        {
        }
    }
}
