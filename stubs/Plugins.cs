// Stand-in for the plug-ins the scripts name: DOTween's Tweener (only held, never played) and the
// namespaces that are only named by using lines (JSON, asset packs, state machine, constants).
namespace DG.Tweening
{
    public class Tweener
    {
    }
}

namespace JsonFx.Json { }
namespace DaVikingCode.AssetPacks { }
namespace BELLATIX.FSM { }
namespace GameConst { }
