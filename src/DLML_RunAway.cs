/*
 * Subclasses DLML_Move with an empty constructor and no added members.
 */
using UnityEngine;

public class DLML_RunAway : DLML_Move {


    public DLML_RunAway()
    {
    }
}
