/*
 * Subclasses DLMonsterLogic with an empty constructor and no added members.
 */
using UnityEngine;

public class DLML_Stand : DLMonsterLogic {


    public DLML_Stand()
    {
    }
}
