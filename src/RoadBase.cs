/*
 * A component with no members beyond those it inherits from MonoBehaviour.
 */
using UnityEngine;

public class RoadBase : MonoBehaviour
{
}
