using System;
using UnityEngine;

/// <summary>
/// Hands the bytes of a dll packed as a TextAsset to its callback.
/// </summary>
public class DllLoadTask : LoadTaskBase
{
    private Action<byte[]> m_OnLoad;

    public DllLoadTask(string strPath, Action<byte[]> onLoad) : base(strPath)
    {
        m_OnLoad = onLoad;
    }

    public override void OnLoaded(GameFramework.AssetBundleInfo info)
    {
        TextAsset asset = info.LoadAsset<TextAsset>(AssetName);
        m_OnLoad(asset.bytes);
    }
}
