namespace GameFramework
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Reads the bundle index into infoMap, keyed by bundle name.
    /// </summary>
    public class AssetBundleDataReader
    {
        public Dictionary<string, AssetBundleData> infoMap = new Dictionary<string, AssetBundleData>();

        public virtual void Read(Stream fs)
        {
        }
    }
}
