using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new player for each test: no objects, time at zero, the editor platform, an empty folder
/// for the player's paths, and the log kept.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly List<string> Log = new List<string>();

    protected EngineTest()
    {
        EngineLoop.Reset();
        Application.root = Path.Combine(Path.GetTempPath(), "player-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Application.dataPath);
        Application.platform = RuntimePlatform.LinuxEditor;
        Application.isEditor = true;
        Debug.isDebugBuild = true;
        Application.productName = "";
        Screen.width = 1920;
        Screen.height = 1080;
        PlayerPrefs.DeleteAll();
        AndroidJavaObject.Answers.Clear();
        AndroidJavaObject.Calls.Clear();
        Application.logMessageReceived += OnLog;
    }

    void OnLog(string condition, string stackTrace, UnityEngine.LogType type)
    {
        Log.Add(condition);
    }

    /// <summary>Puts the hot-update build where the loaders read it.</summary>
    protected static void InstallHotFix()
    {
        string dir = Application.streamingAssetsPath + "/dll";
        Directory.CreateDirectory(dir);
        foreach (string ext in new[] { ".dll", ".pdb" })
            File.Copy(AppContext.BaseDirectory + "player/Data/StreamingAssets/dll/hotfix" + ext, dir + "/hotfix" + ext, true);
    }

    /// <summary>Runs frames, in real time, until done() holds or the seconds pass.</summary>
    protected static bool RunUntil(Func<bool> done, float seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            EngineLoop.Step();
            System.Threading.Thread.Sleep(2);
        }
        return done();
    }

    /// <summary>An inactive object with the components, so their fields can be set before Awake.</summary>
    protected static GameObject Inactive(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        if (parent != null)
            go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>The UI's camera: orthographic, one world unit a pixel, looking at z = 0.</summary>
    protected static void NewUICamera()
    {
        GameObject go = new GameObject("UI Camera");
        go.transform.position = new Vector3(0, 0, -10);
        Camera camera = go.AddComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = Screen.height / 2f;
        go.AddComponent<UICamera>();
    }

    /// <summary>A child object of the parent.</summary>
    protected static GameObject Child(Transform parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        EngineLoop.Reset();
    }
}
