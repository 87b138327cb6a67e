/// <summary>
/// A game system that GameInterface initialises and drives every frame.
/// </summary>
public class SystemBase : ObjectBase
{
    /// <summary>
    /// Init reaches OnSystemInit only through this override, so a subclass that overrides OnInit
    /// must call base to keep it.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        OnSystemInit();
    }

    /// <summary>
    /// Each of these passes straight to its virtual hook, which does nothing unless a subclass
    /// overrides it.
    /// </summary>
    public void Update(float deltaTime)
    {
        OnSystemUpdate(deltaTime);
    }

    public void LateUpdate(float deltaTime)
    {
        OnSystemLateUpdate(deltaTime);
    }

    public void LevelWasLoaded(int level)
    {
        OnSystemLevelWasLoaded(level);
    }

    protected virtual void OnSystemInit() { }
    protected virtual void OnSystemUpdate(float deltaTime) { }
    protected virtual void OnSystemLateUpdate(float deltaTime) { }
    protected virtual void OnSystemLevelWasLoaded(int levelId) { }
}
