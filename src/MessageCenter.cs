/*
 * Each name keeps one combined delegate. Combining with no earlier handler gives the new handler
 * alone, and removing the last handler leaves null.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Named messages: Run calls every handler added for that name.
/// </summary>
public class MessageCenter : SingletonNoMono<MessageCenter>
{
    private Dictionary<string, Delegate> mHandlers = new Dictionary<string, Delegate>();

    public void AddListener<T>(string name, Action<T> handler)
    {
        mHandlers.TryGetValue(name, out Delegate handlers);
        mHandlers[name] = Delegate.Combine(handlers, handler);
    }

    public void RemoveListener<T>(string name, Action<T> handler)
    {
        if (mHandlers.TryGetValue(name, out Delegate handlers))
            mHandlers[name] = Delegate.Remove(handlers, handler);
    }

    public void Run<T>(string name, T arg)
    {
        // A handler runs only if the stored delegate is an Action of the same T, so a name with no
        // listeners or listeners of another type is silently skipped.
        if (mHandlers.TryGetValue(name, out Delegate handlers) && handlers is Action<T> action)
            action(arg);
    }
}
