using UnityEngine;

/// <summary>
/// The prefabs a view builds from, set in the inspector.
/// </summary>
public class PrefabCollections : MonoBehaviour
{
    public PrefabItem[] mItems;
}
