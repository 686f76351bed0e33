/*
 * Routes events by type to registered delegates, keeping one untyped list per event type.
 * Registration and removal share that list. Each FireEvent overload picks out only the entries
 * whose delegate type exactly matches its own argument types, then calls them in the order they
 * were registered.
 */
using System;
using System.Collections.Generic;

public delegate void GfxMyEventHandler();
public delegate void GfxMyEventHandler<T>(T arg);
public delegate void GfxMyEventHandler<T1, T2>(T1 arg1, T2 arg2);
public delegate void GfxMyEventHandler<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

/// <summary>
/// Event hub between engine and hot-update code, reached as GfxLogicBrige.GfxEventManager.
/// A handler gets the events fired with its own argument types; it is removed by an equal delegate.
/// </summary>
public class GfxEventManager
{
    /// <summary>
    /// A list is created on the first registration for its type and is kept afterwards, even when
    /// removals leave it empty.
    /// </summary>
    private Dictionary<GfxEventType, List<Delegate>> m_dicHandlers = new Dictionary<GfxEventType, List<Delegate>>();

    private void AddHandler(GfxEventType eType, Delegate handler)
    {
        List<Delegate> lstHandler;
        if (!m_dicHandlers.TryGetValue(eType, out lstHandler))
        {
            lstHandler = new List<Delegate>();
            m_dicHandlers.Add(eType, lstHandler);
        }
        // Duplicates are not checked, so a handler registered twice runs twice per fire and needs
        // two removals to be gone.
        lstHandler.Add(handler);
    }

    private void RemoveHandler(GfxEventType eType, Delegate handler)
    {
        List<Delegate> lstHandler;
        if (m_dicHandlers.TryGetValue(eType, out lstHandler))
        {
            // List.Remove drops only the first equal delegate, and does nothing when there is no
            // event list or no match.
            lstHandler.Remove(handler);
        }
    }

    private List<T> GetHandlers<T>(GfxEventType eType) where T : class
    {
        List<T> lstResult = new List<T>();
        List<Delegate> lstHandler;
        if (m_dicHandlers.TryGetValue(eType, out lstHandler))
        {
            // Looping over a snapshot lets a handler register or remove handlers for the same
            // event while it runs. A handler removed mid-fire still runs in the current pass.
            foreach (Delegate handler in lstHandler.ToArray())
            {
                // The match is exact because these delegates declare no variance. A
                // GfxMyEventHandler<object> is skipped when FireEvent<string> fires, and a
                // two-argument handler is skipped by the one-argument fire.
                T typed = handler as T;
                if (typed != null)
                {
                    lstResult.Add(typed);
                }
            }
        }
        return lstResult;
    }

    public void RegisterEvent(GfxEventType eType, GfxMyEventHandler handler) { AddHandler(eType, handler); }
    public void RegisterEvent<T>(GfxEventType eType, GfxMyEventHandler<T> handler) { AddHandler(eType, handler); }
    public void RegisterEvent<T1, T2>(GfxEventType eType, GfxMyEventHandler<T1, T2> handler) { AddHandler(eType, handler); }
    public void RegisterEvent<T1, T2, T3>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3> handler) { AddHandler(eType, handler); }

    public void UnRegisterEvent(GfxEventType eType, GfxMyEventHandler handler) { RemoveHandler(eType, handler); }
    public void UnRegisterEvent<T>(GfxEventType eType, GfxMyEventHandler<T> handler) { RemoveHandler(eType, handler); }
    public void UnRegisterEvent<T1, T2>(GfxEventType eType, GfxMyEventHandler<T1, T2> handler) { RemoveHandler(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3> handler) { RemoveHandler(eType, handler); }

    public void FireEvent(GfxEventType eType)
    {
        foreach (GfxMyEventHandler handler in GetHandlers<GfxMyEventHandler>(eType))
        {
            handler();
        }
    }

    /// <summary>
    /// T comes from the argument's compile-time type, so FireEvent(eType, 5) reaches only
    /// GfxMyEventHandler&lt;int&gt; handlers, not handlers for long or object.
    /// </summary>
    public void FireEvent<T>(GfxEventType eType, T arg)
    {
        foreach (GfxMyEventHandler<T> handler in GetHandlers<GfxMyEventHandler<T>>(eType))
        {
            // If a handler throws, the exception leaves FireEvent and the handlers after it do not
            // run.
            handler(arg);
        }
    }

    public void FireEvent<T1, T2>(GfxEventType eType, T1 arg1, T2 arg2)
    {
        foreach (GfxMyEventHandler<T1, T2> handler in GetHandlers<GfxMyEventHandler<T1, T2>>(eType))
        {
            handler(arg1, arg2);
        }
    }

    public void FireEvent<T1, T2, T3>(GfxEventType eType, T1 arg1, T2 arg2, T3 arg3)
    {
        foreach (GfxMyEventHandler<T1, T2, T3> handler in GetHandlers<GfxMyEventHandler<T1, T2, T3>>(eType))
        {
            handler(arg1, arg2, arg3);
        }
    }
}
