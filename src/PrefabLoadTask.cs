/*
 * OnLoaded takes the GameObject asset named AssetName from the finished bundle info and
 * instantiates it under m_Parent's transform, or at the scene root when there is no parent. It
 * then passes the instance and the three stored parameters to the constructor's callback, and
 * afterwards passes the instance and only the first parameter to m_delUIItemLoad.
 */
using UnityEngine;

/// <summary>
/// Instantiates a prefab under its parent and calls back with the instance and three parameters.
/// </summary>
public class PrefabLoadTask : LoadTaskBase
{
    public delegate void OnPrefabLoadDelegate(GameObject instGo, object param1, object param2, object param3);

    /// <summary>
    /// Callers set this after construction. Either delegate may be null, and a null one is skipped.
    /// </summary>
    public UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad;

    private OnPrefabLoadDelegate m_OnLoad;
    private GameObject m_Parent;
    private object m_Param1;
    private object m_Param2;
    private object m_Param3;

    public PrefabLoadTask(string path, OnPrefabLoadDelegate callback, GameObject parent, object param1, object param2, object param3) : base(path)
    {
        m_OnLoad = callback;
        m_Parent = parent;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public override void OnLoaded(GameFramework.AssetBundleInfo info)
    {
        GameObject prefab = info.LoadAsset<GameObject>(AssetName);
        GameObject instGo = m_Parent != null ? Object.Instantiate(prefab, m_Parent.transform) : Object.Instantiate(prefab);
        if (m_OnLoad != null)
        {
            m_OnLoad(instGo, m_Param1, m_Param2, m_Param3);
        }
        if (m_delUIItemLoad != null)
        {
            m_delUIItemLoad(instGo, m_Param1);
        }
    }
}
