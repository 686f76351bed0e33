/*
 * Answers at run time the questions that Unity's compile-time platform symbols would answer, using
 * Application.platform, Application.isEditor and Debug.isDebugBuild. The editor platforms count as
 * standalone, so in the Windows editor both IsUNITY_STANDALONE_WIN and IsUNITY_STANDALONE return
 * true.
 */
using UnityEngine;

/// <summary>
/// What Unity's define symbols say, read at run time from the platform and build flags.
/// </summary>
public static class EnvUtils
{
    public static bool IsUnity_Editor()
    {
        return Application.isEditor;
    }

    public static bool IsDEVELOPMENT_BUILD()
    {
        return Debug.isDebugBuild;
    }

    public static bool IsUNITY_IOS()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public static bool IsUNITY_IPHONE()
    {
        // Here IPhone is only another name for iOS, so the two checks always agree.
        return IsUNITY_IOS();
    }

    public static bool IsUNITY_ANDROID()
    {
        return Application.platform == RuntimePlatform.Android;
    }

    public static bool IsUNITY_WEBGL()
    {
        return Application.platform == RuntimePlatform.WebGLPlayer;
    }

    public static bool IsUNITY_STANDALONE_WIN()
    {
        return Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor;
    }

    public static bool IsUNITY_STANDALONE()
    {
        // The editors of all three desktop platforms are included alongside the players.
        switch (Application.platform)
        {
            case RuntimePlatform.WindowsPlayer:
            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.LinuxPlayer:
            case RuntimePlatform.LinuxEditor:
                return true;
        }
        return false;
    }
}
