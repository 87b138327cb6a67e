/*
 * A MonoBehaviour holding only an empty constructor, with no other members.
 */
using UnityEngine;

public class MagnetGetItemBoxCheck : MonoBehaviour {


    public MagnetGetItemBoxCheck()
    {
    }

}
