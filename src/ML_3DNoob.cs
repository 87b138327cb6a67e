/*
 * Plays this monster's stand, hit-down and dead animations on top of the base monster logic. It
 * also starts an attack when the attached obstacle's stab is in its attack stage and a leftward
 * raycast hits something.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
///  菜小乌
/// </summary>
public class ML_3DNoob : ML_3DMonsterLogic
{
    #region Field

    Tweener mInjuryTweener;

    #endregion

    protected override void OnLogicInit()
    {
        base.OnLogicInit();
        PlayStand();
    }

    protected override void OnLogicUpdate(float deltaTime)
    {
        base.OnLogicUpdate(deltaTime);

        if (mCurrentState != EMonsterState.Attack && mStabState == ObstacleLogic.EStabState.Attack)
        {
            // Casts left from the attached obstacle up to mAtkDistance, and the mask 4096 limits
            // hits to layer 12.
            if (Physics.Raycast(mAttachObstacle.transform.position, Vector3.left, out mHit, mAtkDistance, 4096))
            {
                PlayAttack();
                // Setting End keeps later updates from starting the attack again until the stab
                // state changes back to Attack.
                mStabState = ObstacleLogic.EStabState.End;
            }
        }
    }

    protected override void OnInjury(int hpDecrease)
    {
        base.OnInjury(hpDecrease);
        PlayHitDown();
    }

    protected override void OnDead()
    {
        base.OnDead();
        PlayDead();
    }

    void StandShow()
    {
        PlayStand();
        mInjuryTweener = null;
    }
}
