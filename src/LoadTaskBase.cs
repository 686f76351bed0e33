/// <summary>
/// A load task: the path of the asset it wants, and what it does once its bundle is loaded.
/// </summary>
public abstract class LoadTaskBase
{
    public string m_strPath;

    protected LoadTaskBase(string strPath)
    {
        m_strPath = strPath;
    }

    /// <summary>
    /// The name of the task's asset in its bundle.
    /// </summary>
    protected string AssetName
    {
        get { return System.IO.Path.GetFileNameWithoutExtension(m_strPath); }
    }

    public abstract void OnLoaded(GameFramework.AssetBundleInfo info);
}
