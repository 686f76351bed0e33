/*
 * Loads one bundle as a coroutine: it waits for each dependency through the manager, then opens
 * the file named by the hashed name and passes itself to onComplete. AssetBundleData is the
 * per-bundle record the binary reader fills. Callers must set bundleName, bundleData and
 * onComplete before starting Load.
 */
namespace GameFramework
{
    using System.Collections;
    using System.Security.Cryptography;
    using UnityEngine;

    /// <summary>
    /// Loads one bundle, after the bundles it depends on, and tells onComplete.
    /// </summary>
    public class AssetBundleLoader
    {
        public string bundleName;
        public AssetBundleData bundleData;
        public AssetBundleInfo bundleInfo;
        public AssetBundleManager.LoaderCompleteHandler onComplete;

        public IEnumerator Load(AssetBundleManager manager)
        {
            foreach (string strDepend in bundleData.dependencies)
            {
                // Dependencies are awaited one after another, in listed order, before the bundle
                // itself is opened.
                yield return manager.LoadBundle(strDepend);
            }

            AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(manager.GetBundlePath(bundleData.fullNameWithHash));
            yield return request;

            // If the file fails to load, bundleInfo is not assigned, but onComplete still fires,
            // so handlers must check bundleInfo themselves.
            if (request.assetBundle != null)
            {
                bundleInfo = new AssetBundleInfo();
                bundleInfo.bundleName = bundleName;
                bundleInfo.data = bundleData;
                bundleInfo.bundle = request.assetBundle;
            }
            if (onComplete != null)
            {
                onComplete(this);
            }
        }
    }

    public class AssetBundleData
    {
        public string fullName;
        public string debugName;
        public string fullNameWithHash;
        public string crc;
        public string[] dependencies;

        /// <summary>
        /// 已分析资源，分析过的打标，不用再分析
        /// </summary>
        public bool isAnalyzed = false;

        public AssetBundleData[] dependList;

    }

    public class AssetBundleLoadProgress
    {
        public float percent;
        public int total;
        public int complete;
        public AssetBundleLoader loader;
    }
}
