using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host: sets the engine's paths and platform, creates the loader's GameObject as the scene
/// holds it, and runs frames until the hot update has started or a frame limit passes.
/// </summary>
public static class Program
{
    /// <summary>
    /// No argument starts as the editor does (EditorGameLoad); "ilruntime" as the editor does in an
    /// ILRuntime domain (HotFixEditorGameLoad); "android" and "ios" as the device builds do
    /// (AndroidGameLoad, iOSGameLoad), with the hot update packed in an asset bundle.
    /// </summary>
    public static int Main(string[] args)
    {
        string start = args.Length > 0 ? args[0] : "editor";
        Application.root = AppContext.BaseDirectory + "player";
        GameObject loader = new GameObject("GameLoad");
        if (start == "android" || start == "ios")
        {
            Application.platform = start == "ios" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.Android;
            Application.isEditor = false;
            AndroidPackage.InstallHotFix(File.ReadAllBytes(Application.streamingAssetsPath + "/dll/hotfix.dll"));
            if (start == "ios")
                loader.AddComponent<iOSGameLoad>();
            else
                loader.AddComponent<AndroidGameLoad>();
        }
        else if (start == "ilruntime")
        {
            Application.platform = RuntimePlatform.LinuxEditor;
            Application.isEditor = true;
            loader.AddComponent<HotFixEditorGameLoad>();
        }
        else
        {
            Application.platform = RuntimePlatform.LinuxEditor;
            Application.isEditor = true;
            loader.AddComponent<EditorGameLoad>();
        }

        bool started = EngineLoop.RunUntil(HotFixLoaded, 100);
        EngineLoop.Step();
        Console.WriteLine(started ? "Player: the hot update is loaded." : "Player: the hot update did not load.");
        return started ? 0 : 1;
    }

    static bool HotFixLoaded()
    {
        return System.AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "hotfix");
    }
}
