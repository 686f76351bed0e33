using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene's bundle, then the scene, and calls back with the scene's name.
/// </summary>
public class SceneLoadTask : LoadTaskBase
{
    public delegate void OnSceneLoad(string sceneName);

    public GameFramework.AssetBundleLoader m_ABLoader;

    private OnSceneLoad m_OnComplate;
    private string m_strSceneName;

    public SceneLoadTask(string sceneAssetFile, OnSceneLoad onComplate, string path) : base(path)
    {
        m_OnComplate = onComplate;
        m_strSceneName = System.IO.Path.GetFileNameWithoutExtension(sceneAssetFile);
    }

    public override void OnLoaded(GameFramework.AssetBundleInfo info)
    {
        SceneManager.LoadScene(m_strSceneName);
        if (m_OnComplate != null)
        {
            m_OnComplate(m_strSceneName);
        }
    }
}
