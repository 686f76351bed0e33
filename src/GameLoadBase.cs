using System.Collections;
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
}
