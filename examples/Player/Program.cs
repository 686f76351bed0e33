using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host: sets the engine's paths and platform, creates the loader's GameObject as the scene
/// holds it, and runs frames until the hot update has started or a frame limit passes.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Application.root = AppContext.BaseDirectory + "player";
        Application.platform = RuntimePlatform.LinuxEditor;
        Application.isEditor = true;

        GameObject loader = new GameObject("GameLoad");
        loader.AddComponent<EditorGameLoad>();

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
