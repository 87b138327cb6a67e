/*
 * Sets a wooden box obstacle's BoxCollider to be a trigger on init, and leaves its item, damage
 * and trigger-exit handlers empty.
 */
using UnityEngine;

/// <summary>
/// 木箱障碍物
/// </summary>
public class WoodenBoxObs : ObstacleBase
{
    const string TAG = "WoodenBox";
    protected override void OnInit()
    {
        transform.GetComponent<BoxCollider>().isTrigger = true;
    }

    protected override void OnGetItem(float sqrtDis)
    {
    }

    public override void BeAttack(int hpDecrease)
    {
    }

    void OnTriggerExit(Collider other)
    {
    }
}
