/*
 * Checks that GfxEventManager delivers a fired event to handlers registered for the same event
 * type and argument types, from zero up to three typed arguments, and that delivery stops after
 * unregistering. The handlers append text to m_Got, so both delivery and order show up as strings.
 */
using System.Collections.Generic;
using Xunit;

public class GfxEventManagerTests
{
    readonly List<string> m_Got = new List<string>();

    void OnNone() { m_Got.Add("none"); }
    void OnOne(int a) { m_Got.Add("one " + a); }
    void OnTwo(int a, string b) { m_Got.Add("two " + a + b); }
    void OnThree(int a, string b, bool c) { m_Got.Add("three " + a + b + c); }

    [Fact]
    public void HandlersGetWhatIsFiredUntilUnregistered()
    {
        var events = new GfxEventManager();
        events.RegisterEvent(GfxEventType.Gfx_SkipStory, new GfxMyEventHandler(OnNone));
        events.RegisterEvent<int>(GfxEventType.Gfx_ShowTips, OnOne);
        events.RegisterEvent<int, string>(GfxEventType.Gfx_SkipEcho, OnTwo);
        events.RegisterEvent<int, string, bool>(GfxEventType.Gfx_OnOppoVipInfo, OnThree);

        events.FireEvent(GfxEventType.Gfx_SkipStory);
        events.FireEvent(GfxEventType.Gfx_ShowTips, 1);
        events.FireEvent(GfxEventType.Gfx_SkipEcho, 2, "b");
        events.FireEvent(GfxEventType.Gfx_OnOppoVipInfo, 3, "c", true);
        Assert.Equal(new[] { "none", "one 1", "two 2b", "three 3cTrue" }, m_Got);

        m_Got.Clear();
        // Unregistering with a new delegate for the same method removes the original, because
        // delegates compare equal by target and method.
        events.UnRegisterEvent(GfxEventType.Gfx_SkipStory, new GfxMyEventHandler(OnNone));
        events.UnRegisterEvent<int>(GfxEventType.Gfx_ShowTips, OnOne);
        events.UnRegisterEvent<int, string>(GfxEventType.Gfx_SkipEcho, OnTwo);
        events.UnRegisterEvent<int, string, bool>(GfxEventType.Gfx_OnOppoVipInfo, OnThree);
        events.FireEvent(GfxEventType.Gfx_SkipStory);
        events.FireEvent(GfxEventType.Gfx_ShowTips, 1);
        events.FireEvent(GfxEventType.Gfx_SkipEcho, 2, "b");
        events.FireEvent(GfxEventType.Gfx_OnOppoVipInfo, 3, "c", true);
        Assert.Empty(m_Got);
    }

    [Fact]
    public void FiringWithNoListenerOrOtherArgumentsReachesNobody()
    {
        var events = new GfxEventManager();
        // Firing with no listener does nothing. A handler registered for int is reached neither by
        // a string argument nor by a different event type.
        events.FireEvent(GfxEventType.Gfx_ShowTips, 1);
        events.RegisterEvent<int>(GfxEventType.Gfx_ShowTips, OnOne);
        events.FireEvent(GfxEventType.Gfx_ShowTips, "text");
        events.FireEvent(GfxEventType.Gfx_ShowJoyStick, 1);
        Assert.Empty(m_Got);
    }
}
