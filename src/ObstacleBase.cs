using UnityEngine;

/// <summary>
/// An obstacle on the road; its Start runs OnInit.
/// </summary>
public class ObstacleBase : MonoBehaviour
{
    void Start()
    {
        OnInit();
    }

    protected virtual void OnInit() { }

    protected virtual void OnGetItem(float sqrtDis) { }

    public virtual void BeAttack(int hpDecrease) { }
}
