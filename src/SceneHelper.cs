/*
 * Loads a logo texture once on Android and exposes it together with the active scene and its build
 * index. The constructor starts a coroutine through StartCoroutineManager, so GetTexture returns
 * null until the request finishes, and it stays null if the request fails or the platform is not
 * Android.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

public class SceneHelper
{
    /// <summary>
    /// Set only by LoadTexture on a successful request.
    /// </summary>
    Texture _texture;
    public UnityEngine.SceneManagement.Scene GetCurActiveScene()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene();
    }

    public int GetCurActiveSceneIndex()
    {
        return GetCurActiveScene().buildIndex;
    }

    public Texture GetTexture()
    {
        return _texture;
    }

    public SceneHelper()
    {
        if (EnvUtils.IsUNITY_ANDROID())
        {
            StartCoroutineManager.inst.StartCoroutine(LoadTexture());
        }
    }

    IEnumerator LoadTexture()
    {
        string filename = "ixvivex_unity_logo.png";
        string path = filename;
        if (filename.IndexOf("://") == -1)
        {
            string appBase = Application.streamingAssetsPath;
            // When the streaming-assets path comes back empty, the path is rebuilt from dataPath.
            if (appBase == "")
            {
                appBase = Application.dataPath + "/StreamingAssets/";
            }
            path = System.IO.Path.Combine(appBase, filename);
        }
        if (!path.Contains("://"))
        {
            path = "file://" + path;
        }
        Debug.LogFormat("try load texture logo from {0}", path);
        UnityWebRequest uwr = UnityWebRequestTexture.GetTexture(path);
        yield return uwr.SendWebRequest();
        // On error _texture keeps its previous value, which is null on first load.
        if (string.IsNullOrEmpty(uwr.error))
        {
            _texture = DownloadHandlerTexture.GetContent(uwr);
        }
        // Disposed on both outcomes, after any texture has been taken from the request.
        uwr.Dispose();
    }
}
