/*
 * Holds the file and folder name fragments used for resources and patches, and builds full paths
 * from them under Unity's persistentDataPath, temporaryCachePath, streamingAssetsPath and the
 * folder above dataPath. Most fragments start with "/" so they can be appended straight to those
 * roots. A single eagerly created instance exposes them through properties.
 */
using UnityEngine;

public class PathConfig
{
    private const string m_VersionFileName = "/VersionInfo.txt";
    private string m_basePatch = "/base_20220225.zip";
    public const string m_UpdateInfoFileName = "/UpdateInfo.txt";
    private const string m_ResourceFolderName = "/Res";
    public static string PatchRoute = "";
    private const string m_ABDepFile = "/dep.all";
    public const string BaseResFolder = "/BaseRes";
    /// <summary>
    /// Unlike the other names, this one has no leading slash, so callers must add a separator
    /// before appending it.
    /// </summary>
    public const string PatchPath = "PatchPath.txt";
    private const string m_baseSubPatch = "/SubPackage/AssetBundles.zip";
    private const string m_baseSecondSubPatch = "/SecondSubPackage/AssetBundles.zip";
    private string m_MultiPatchCfg = "/PatchCfg.txt";

    // resource
    public static string ABResFilePath
    {
        // Resolves to one level above Application.dataPath, outside the data folder itself; the
        // two LoadFailRes paths below follow the same pattern.
        get { return Application.dataPath + "/../LoadedRes.txt"; }
    }
    public static string LoadFailResFilePathFirst
    {
        get { return Application.dataPath + "/../LoadFailResFirst.txt"; }
    }
    public static string LoadFailResFilePathSecond
    {
        get { return Application.dataPath + "/../LoadFailResSecond.txt"; }
    }
    /// <summary>
    /// Created when the type initializes, so Instance is never null and needs no locking.
    /// </summary>
    private static readonly PathConfig m_sInstance = new PathConfig();
    public static PathConfig Instance
    {
        get
        {

            return m_sInstance;
        }

    }


    ///////////////////////////////////////////////////////////
    public string BatchPatch
    {
        get { return m_basePatch; }
    }

    public string BatchSubPatch
    {
        get { return m_baseSubPatch; }
    }

    public string BatchSecondSubPatch
    {
        get { return m_baseSecondSubPatch; }
    }

    public string MultiPatchCfg
    {
        get { return m_MultiPatchCfg; }
    }

    public string ABDepFile
    {
        get { return m_ABDepFile; }
    }

    public string VersionFileName
    {
        get { return m_VersionFileName; }
    }

    public string LocalVersionFilePath
    {
        // Example: with persistentDataPath "/data/files" this yields
        // "/data/files/VersionInfo.txt".
        get { return (Application.persistentDataPath + this.VersionFileName); }
    }

    public string UpdateInfoFileName
    {
        get { return m_UpdateInfoFileName; }
    }

    public string LocalUpdateInfoFilePath
    {
        get { return (Application.persistentDataPath + this.UpdateInfoFileName); }
    }

    public string ResFolderPath
    {
        get { return m_ResourceFolderName; }
    }

    public string PersistenPath
    {
        // Both this path and DownLoadCachePath use the same "/Res" folder name, one under
        // persistentDataPath and one under temporaryCachePath.
        get { return Application.persistentDataPath + m_ResourceFolderName; }
    }

    public string DownLoadCachePath
    {
        get
        {
            return Application.temporaryCachePath + m_ResourceFolderName;
        }
    }




    ///////////////////////////////////////////////////////////
    public string GetAppDataURL(string relatedPath)
    {
        return string.Format("file://{0}", Application.streamingAssetsPath+relatedPath);
    }
}
