/*
 * Base for objects whose configuration is loaded on demand through LoadCfg and cleared on
 * destruction through overridable hooks.
 */
using UnityEngine;

public abstract class CfgCollector : ObjectBase
{
    protected CfgCollector()
    { }

    public void LoadCfg()
    {
        InternalLoadCfg();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        InternalClearCfg();
    }

    protected virtual void InternalLoadCfg() { }
    protected virtual void InternalClearCfg() { }
}
