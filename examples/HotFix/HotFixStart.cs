using UnityEngine;

/// <summary>
/// The hot update's entry, which the loaders look up by name and call first.
/// </summary>
public class HotFixStart
{
    public static void Start()
    {
        Debug.Log("### HotFixStart.Start");
        GfxMyEventHandler<string> handler = OnShowTips;
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, handler);
        GfxLogicBrige.Instance.ShowTips("hot update started");
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, handler);
    }

    static void OnShowTips(string text)
    {
        Debug.Log("### HotFixStart got Gfx_ShowTips: " + text);
    }
}
