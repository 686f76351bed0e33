using System;
using UnityEngine;

/// <summary>
/// One prefab of a PrefabCollections: what to make, where, with which component, how many.
/// </summary>
[Serializable]
public class PrefabItem
{
    public GameObject mPrefab;
    public Transform mRootTr;
    public string compName;
    public int nCount;
}
