/*
 * A ScrollRect subclass that adds nothing, so it behaves as ScrollRect.
 */
using UnityEngine.UI;

public class BetterScroll : ScrollRect
{
}
