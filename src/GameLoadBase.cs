using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The loader the engine starts first: it loads the hot-update dll (LoadDll) and then starts its
/// HotFixStart (LoadAssembly); each platform's loader overrides the step it does differently.
/// </summary>
public class GameLoadBase : MonoBehaviour
{
    protected string _hotfixdllPath;
    protected string _hotfixpdbPath;

    void Awake()
    {
        new GameObject("StartCoroutineManager").AddComponent<StartCoroutineManager>();
        GfxLogicBrige.Instance.ABManager = new GameObject("AssetBundleManager").AddComponent<GameFramework.AssetBundleManager>();
        new GameObject("AspectRatioController").AddComponent<AspectRatioController>();
        // The receivers of native messages, which native code reaches by these names.
        new GameObject("UnityInvoke").AddComponent<UnityInvoke>();
        new GameObject("UnityPlayerInvoke").AddComponent<UnityPlayerInvoke>();
    }

    IEnumerator Start()
    {
        _hotfixdllPath = Application.streamingAssetsPath + "/dll/hotfix.dll";
        _hotfixpdbPath = Application.streamingAssetsPath + "/dll/hotfix.pdb";
        yield return StartCoroutine(LoadDll());
        yield return StartCoroutine(LoadAssembly());
    }

    public virtual IEnumerator LoadDll()
    {
        yield break;
    }

    public virtual IEnumerator LoadAssembly()
    {
        yield break;
    }

    /// <summary>
    /// Runs the hot update in an ILRuntime domain: loads the dll (with its pdb when there is one),
    /// registers the adaptors, delegate convertors and bindings, then calls HotFixStart.Start.
    /// </summary>
    public void LoadILRuntime(byte[] dll, byte[] pdb)
    {
        ILRuntime.Runtime.Enviorment.AppDomain appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        appdomain.LoadAssembly(new MemoryStream(dll), pdb != null ? new MemoryStream(pdb) : null);
        appdomain.RegisterCrossBindingAdaptor(new ICompareAdapter());
        appdomain.RegisterCrossBindingAdaptor(new ILRunTimeTypeICompareAdapter());
        DelegateConvertorGen.Reg(appdomain);
        FunctionDelegateGen.Reg(appdomain);
        ILRuntime.Runtime.Generated.CLRBindings.Initialize(appdomain);
        GfxLogicBrige.Instance.appDomain = appdomain;
        appdomain.Invoke("HotFixStart", "Start", null, null);
    }
}
