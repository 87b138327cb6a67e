/// <summary>
/// Base class whose Init and Destroy call hooks that do nothing unless overridden.
/// </summary>
public class ObjectBase
{
    public void Init()
    {
        OnInit();
    }

    public void Destroy()
    {
        OnDestroy();
    }

    protected virtual void OnInit() { }
    protected virtual void OnDestroy() { }
}
