namespace GameFramework
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using UnityEngine;

    /// <summary>
    /// Loads asset bundles by the bundle index and runs the load tasks: each task's asset is found in
    /// its bundle, which is loaded with the bundles it depends on, and handed to the task.
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        public delegate void LoadAssetCompleteHandler(AssetBundleInfo info);
        public delegate void LoaderCompleteHandler(AssetBundleLoader loader);
        public delegate void LoadProgressHandler(AssetBundleLoadProgress progress);

        private AssetBundleDataReader m_DepInfoReader = new AssetBundleDataBinaryReader();
        private Dictionary<string, AssetBundleInfo> m_LoadedBundles = new Dictionary<string, AssetBundleInfo>();
        private Queue<LoadTaskBase> m_Tasks = new Queue<LoadTaskBase>();
        private HashSet<string> m_LoadingBundles = new HashSet<string>();

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            // The downloaded index wins over the one shipped in the package.
            string strDepFile = PathConfig.Instance.PersistenPath + PathConfig.Instance.ABDepFile;
            if (!File.Exists(strDepFile))
            {
                strDepFile = Application.streamingAssetsPath + PathConfig.Instance.ABDepFile;
            }
            if (File.Exists(strDepFile))
            {
                using (FileStream fs = new FileStream(strDepFile, FileMode.Open, FileAccess.Read))
                {
                    m_DepInfoReader.Read(fs);
                }
            }
        }

        public void AddLoadTask(LoadTaskBase task)
        {
            m_Tasks.Enqueue(task);
        }

        void Update()
        {
            while (m_Tasks.Count > 0)
            {
                StartCoroutine(RunTask(m_Tasks.Dequeue()));
            }
        }

        private IEnumerator RunTask(LoadTaskBase task)
        {
            AssetBundleInfo info = null;
            yield return LoadBundle(GetBundleName(task.m_strPath), (loaded) => info = loaded);
            if (info == null)
            {
                Debug.LogError("### AssetBundleManager can't load " + task.m_strPath);
                yield break;
            }
            ResTool.RecordRes(task.m_strPath);
            task.OnLoaded(info);
        }

        /// <summary>
        /// The bundle an asset is packed in: its path with the extension ".ab".
        /// </summary>
        public static string GetBundleName(string strAssetPath)
        {
            return Path.ChangeExtension(strAssetPath, ".ab");
        }

        /// <summary>
        /// A bundle file: the downloaded one in the persistent Res folder, else the packaged one.
        /// </summary>
        public string GetBundlePath(string strFullNameWithHash)
        {
            string strPath = PathConfig.Instance.PersistenPath + "/" + strFullNameWithHash;
            return File.Exists(strPath) ? strPath : Application.streamingAssetsPath + "/" + strFullNameWithHash;
        }

        public IEnumerator LoadBundle(string strBundleName, LoadAssetCompleteHandler handler = null)
        {
            AssetBundleInfo info;
            AssetBundleData data;
            // The engine opens a bundle file once, so a bundle that is loading is waited for.
            while (m_LoadingBundles.Contains(strBundleName))
            {
                yield return null;
            }
            if (!m_LoadedBundles.TryGetValue(strBundleName, out info) && m_DepInfoReader.infoMap.TryGetValue(strBundleName, out data))
            {
                AssetBundleLoader loader = new AssetBundleLoader();
                loader.bundleName = strBundleName;
                loader.bundleData = data;
                loader.onComplete = (done) => info = done.bundleInfo;
                m_LoadingBundles.Add(strBundleName);
                yield return loader.Load(this);
                m_LoadingBundles.Remove(strBundleName);
                if (info != null)
                {
                    m_LoadedBundles[strBundleName] = info;
                }
            }
            if (handler != null)
            {
                handler(info);
            }
        }
    }
}
