namespace GameFramework
{
    using UnityEngine;

    /// <summary>
    /// Loads asset bundles and runs load tasks.
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
    }
}
