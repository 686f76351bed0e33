/*
 * Pairs a loaded AssetBundle with its index data and lets its owner learn when it is unloaded.
 */
namespace GameFramework
{
    using UnityEngine;

    /// <summary>
    /// A loaded asset bundle with its index entry.
    /// </summary>
    public class AssetBundleInfo
    {
        public delegate void OnUnloadedHandler(AssetBundleInfo abi);

        public OnUnloadedHandler onUnloaded;
        public string bundleName;
        public AssetBundleData data;
        public AssetBundle bundle;

        public T LoadAsset<T>(string name) where T : Object
        {
            return bundle.LoadAsset<T>(name);
        }

        public void Unload()
        {
            // Passing false unloads only the bundle itself; assets already loaded from it stay
            // alive. The callback runs after that.
            bundle.Unload(false);
            if (onUnloaded != null)
            {
                onUnloaded(this);
            }
        }
    }
}
