using UnityEngine;

/// <summary>
/// The logic of a 3D monster obstacle: init arms its attack, every frame updates it, injuries take
/// its hit points down to death. The Play methods set the state and play it on the obstacle's
/// Animator.
/// </summary>
public class ML_3DMonsterLogic
{
    protected EMonsterState mCurrentState;
    protected ObstacleLogic.EStabState mStabState;
    protected ObstacleBase mAttachObstacle;
    protected RaycastHit mHit;
    protected float mAtkDistance;
    protected int mHp = 10;

    public void LogicInit(ObstacleBase attach, float atkDistance)
    {
        mAttachObstacle = attach;
        mAtkDistance = atkDistance;
        mStabState = ObstacleLogic.EStabState.Attack;
        OnLogicInit();
    }

    public void LogicUpdate(float deltaTime)
    {
        OnLogicUpdate(deltaTime);
    }

    public void Injury(int hpDecrease)
    {
        mHp -= hpDecrease;
        OnInjury(hpDecrease);
        if (mHp <= 0)
            OnDead();
    }

    protected virtual void OnLogicInit() { }
    protected virtual void OnLogicUpdate(float deltaTime) { }
    protected virtual void OnInjury(int hpDecrease) { }
    protected virtual void OnDead() { }

    protected void PlayStand() { Play(EMonsterState.Stand); }
    protected void PlayAttack() { Play(EMonsterState.Attack); }
    protected void PlayHitDown() { Play(EMonsterState.HitDown); }
    protected void PlayDead() { Play(EMonsterState.Dead); }

    private void Play(EMonsterState state)
    {
        mCurrentState = state;
        Animator animator = mAttachObstacle.GetComponent<Animator>();
        if (animator != null)
            animator.Play(state.ToString());
    }
}
