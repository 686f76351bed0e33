/*
 * Tests start-up of the ILRuntime hotfix domain and its bridges into engine code.
 * ILRuntimeStartTests records tips to see when a start has finished and resets the domain on
 * Dispose, so no domain leaks into the next test. DelegateConvertorTests turns script-style Action
 * delegates into engine delegate types. ComparerAdapterTests loads this test assembly into a fresh
 * domain, so the Script types above run interpreted, and checks how the comparison adaptors call
 * their methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

/// <summary>Script-side types: a score that compares itself, and comparers with and without Compare.</summary>
public class ScriptScore : IComparable
{
    /// <summary>
    /// ScriptScore orders by Value through its public Compare; the tests show the adaptor uses
    /// Compare and not the explicit CompareTo.
    /// </summary>
    public int Value;
    public ScriptScore(int value) { Value = value; }
    public int Compare(object other) { return Value.CompareTo(((ScriptScore)other).Value); }
    int IComparable.CompareTo(object other) { return Compare(other); }
}

public class ScriptPlainScore : IComparable
{
    /// <summary>
    /// No public Compare; the adaptor gives -1 for it even though this CompareTo returns 0.
    /// </summary>
    int IComparable.CompareTo(object other) { return 0; }
}

public class ScriptScoreComparer : IComparer<ILTypeInstance>
{
    /// <summary>
    /// Compares y to x, giving descending order: for x = 1, y = 3 it returns 1, so 1 sorts after 3.
    /// </summary>
    public int Compare(object x, object y) { return ((ScriptScore)y).Value.CompareTo(((ScriptScore)x).Value); }
    int IComparer<ILTypeInstance>.Compare(ILTypeInstance x, ILTypeInstance y) { return 0; }
}

public class ScriptPlainComparer : IComparer<ILTypeInstance>
{
    int IComparer<ILTypeInstance>.Compare(ILTypeInstance x, ILTypeInstance y) { return 0; }
}

public class ILRuntimeStartTests : EngineTest
{
    readonly List<string> m_Tips = new List<string>();
    readonly GfxMyEventHandler<string> m_OnTips;

    public ILRuntimeStartTests()
    {
        // Kept in a field so Dispose removes the same delegate instance it registered.
        m_OnTips = m_Tips.Add;
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, m_OnTips);
    }

    public override void Dispose()
    {
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, m_OnTips);
        // Resetting the domain here keeps one test's loaded hotfix out of the next test.
        GfxLogicBrige.Instance.ResetAppDomin();
        base.Dispose();
    }

    [Fact]
    public void TheEditorStartRunsTheHotUpdateInADomain()
    {
        InstallHotFix();
        new GameObject("GameLoad").AddComponent<HotFixEditorGameLoad>();
        // Waits, with a limit of 10, for the first tip, which marks that the hotfix start ran.
        Assert.True(EngineLoop.RunUntil(() => m_Tips.Count > 0, 10));
        Assert.Equal("hot update started", m_Tips[0]);
        foreach (string ext in new[] { ".dll", ".pdb" })
            File.Open(Application.streamingAssetsPath + "/dll/hotfix" + ext, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        AppDomain domain = GfxLogicBrige.Instance.appDomain;
        Assert.Contains("HotFixStart", GfxLogicBrige.Instance.GetHotfixTypes().Select(t => t.FullName));
        // After start-up the domain has at least one redirection registered for a CameraLogic
        // method.
        Assert.Contains(domain.RedirectMap.Keys, m => m.DeclaringType == typeof(CameraLogic));
        GfxLogicBrige.Instance.ResetAppDomin();
        Assert.Empty(GfxLogicBrige.Instance.GetHotfixTypes());
    }

    [Fact]
    public void TheIOSStartLoadsTheDllThroughItsBundle()
    {
        // The platform and editor flags make the iOS loader take its player path, reading the dll
        // installed as package data instead of the editor folder.
        Application.platform = RuntimePlatform.IPhonePlayer;
        Application.isEditor = false;
        AndroidPackage.InstallHotFix(File.ReadAllBytes(AppContext.BaseDirectory + "player/Data/StreamingAssets/dll/hotfix.dll"));
        new GameObject("GameLoad").AddComponent<iOSGameLoad>();
        Assert.True(EngineLoop.RunUntil(() => m_Tips.Count > 0, 10));
        Assert.Contains("### iOSGameLoad.OnDllLoad", Log);
        Assert.NotNull(GfxLogicBrige.Instance.appDomain);
    }
}

public class DelegateConvertorTests
{
    [Fact]
    public void ScriptActionsBecomeEngineDelegates()
    {
        var domain = new AppDomain();
        DelegateConvertorGen.Reg(domain);
        FunctionDelegateGen.Reg(domain);
        var got = new List<object>();

        // CheckCLRTypes with IsDelegate wraps the Action so it is callable as the engine delegate
        // type; each call below should append its argument in order.
        var onGo = (GfxMyEventHandler<GameObject>)typeof(GfxMyEventHandler<GameObject>).CheckCLRTypes(new Action<GameObject>(got.Add), Extensions.TypeFlags.IsDelegate);
        var go = new GameObject("arg");
        onGo(go);
        var onUnloaded = (GameFramework.AssetBundleInfo.OnUnloadedHandler)typeof(GameFramework.AssetBundleInfo.OnUnloadedHandler).CheckCLRTypes(new Action<GameFramework.AssetBundleInfo>(got.Add), Extensions.TypeFlags.IsDelegate);
        var info = new GameFramework.AssetBundleInfo();
        onUnloaded(info);
        var callback = (EventDelegate.Callback)typeof(EventDelegate.Callback).CheckCLRTypes(new Action(() => got.Add("callback")), Extensions.TypeFlags.IsDelegate);
        new EventDelegate(callback).Execute();
        var start = (ThreadStart)typeof(ThreadStart).CheckCLRTypes(new Action(() => got.Add("thread")), Extensions.TypeFlags.IsDelegate);
        var thread = new Thread(start);
        // Join ensures the thread's entry is in the list before the assertion.
        thread.Start();
        thread.Join();
        Assert.Equal(new object[] { go, info, "callback", "thread" }, got);
        // The registrations leave Func<int, string> among the shapes the delegate manager knows.
        Assert.Contains(typeof(Func<int, string>), domain.DelegateManager.Shapes);
    }
}

public class ComparerAdapterTests
{
    readonly AppDomain m_Domain = new AppDomain();

    public ComparerAdapterTests()
    {
        using (FileStream scripts = File.OpenRead(typeof(ScriptScore).Assembly.Location))
            m_Domain.LoadAssembly(scripts, null);
        // Both adaptors are registered, so script classes implementing IComparable or
        // IComparer<ILTypeInstance> get a CLR-side adaptor as their CLRInstance.
        m_Domain.RegisterCrossBindingAdaptor(new ICompareAdapter());
        m_Domain.RegisterCrossBindingAdaptor(new ILRunTimeTypeICompareAdapter());
    }

    /// <summary>
    /// Runs the script constructor with the given value.
    /// </summary>
    ILTypeInstance Score(int value) { return m_Domain.Instantiate("ScriptScore", value); }

    /// <summary>
    /// Reads the public Value field by reflection from the instance backing the script object.
    /// </summary>
    static int ValueOf(ILTypeInstance score) { return (int)score.Instance.GetType().GetField("Value").GetValue(score.Instance); }

    [Fact]
    public void ScriptObjectsSortThroughICompareAdapter()
    {
        var list = new List<IComparable> { (IComparable)Score(3).CLRInstance, (IComparable)Score(1).CLRInstance, (IComparable)Score(2).CLRInstance };
        Assert.All(list, c => Assert.IsType<ICompareAdapter.Adaptor>(c));
        // Sorting uses the script Compare: values 3, 1, 2 become 1, 2, 3.
        list.Sort();
        Assert.Equal(new[] { 1, 2, 3 }, list.Select(c => ValueOf(((ICompareAdapter.Adaptor)c).ILInstance)));
        var plain = (IComparable)m_Domain.Instantiate("ScriptPlainScore").CLRInstance;
        Assert.Equal(-1, plain.CompareTo(plain));
    }

    [Fact]
    public void AScriptComparerSortsScriptInstances()
    {
        var scores = new List<ILTypeInstance> { Score(1), Score(3), Score(2) };
        var descending = (IComparer<ILTypeInstance>)m_Domain.Instantiate("ScriptScoreComparer").CLRInstance;
        Assert.IsType<ILRunTimeTypeICompareAdapter.Adaptor>(descending);
        // With the descending Compare, 1, 3, 2 sorts to 3, 2, 1.
        scores.Sort(descending);
        Assert.Equal(new[] { 3, 2, 1 }, scores.Select(ValueOf));
        var plain = (IComparer<ILTypeInstance>)m_Domain.Instantiate("ScriptPlainComparer").CLRInstance;
        // A comparer without Compare(object, object) gives 0.
        Assert.Equal(0, plain.Compare(scores[0], scores[2]));
    }
}
