namespace GameFramework
{
    using System.Security.Cryptography;
    using UnityEngine;

    public class AssetBundleData
    {
        /// <summary>
        /// This is the key under which the binary reader stores the entry in infoMap.
        /// </summary>
        public string fullName;
        public string debugName;
        public string fullNameWithHash;
        /// <summary>
        /// Holds the hash string read from the index file, the same text that appears in
        /// fullNameWithHash.
        /// </summary>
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
