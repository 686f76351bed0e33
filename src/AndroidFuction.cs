/*
 * Calls into Java through Unity's AndroidJavaClass, with one helper per target: the channel SDK
 * class, the Unity player's current activity, or a plugin class under a fixed package. Each call
 * opens the Java class, makes the call and disposes the class handle, so no Java class is cached
 * between calls.
 */
using UnityEngine;

/// <summary>
/// Calls into the Android side: the channel SDK, the Unity player's activity and the named plugins.
/// </summary>
public static class AndroidFuction
{
    private const string UNITY_PLAYER_CLASS = "com.unity3d.player.UnityPlayer";
    private const string CHANNEL_CLASS = "com.game.channel.ChannelSDK";
    private const string PLUGIN_PACKAGE = "com.game.plugin.";

    public static void CallChannelMethod(string strMethod, params object[] args)
    {
        using (AndroidJavaClass channel = new AndroidJavaClass(CHANNEL_CLASS))
        {
            // The params array is passed through as the Java call's arguments, so an empty call
            // sends no arguments.
            channel.CallStatic(strMethod, args);
        }
    }

    public static T CallChannelMethod<T>(string strMethod, params object[] args)
    {
        using (AndroidJavaClass channel = new AndroidJavaClass(CHANNEL_CLASS))
        {
            return channel.CallStatic<T>(strMethod, args);
        }
    }

    public static T CallUnityPlayerActivityMethod<T>(string strMethod)
    {
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass(UNITY_PLAYER_CLASS))
        {
            AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            // The activity method is called with no arguments.
            return activity.Call<T>(strMethod);
        }
    }

    public static T CallPluginMethod<T>(string strPlugin, string strMethod)
    {
        // The class name is PLUGIN_PACKAGE plus the plugin name, so "Pay" resolves to
        // com.game.plugin.Pay, and its static method is called with no arguments.
        using (AndroidJavaClass plugin = new AndroidJavaClass(PLUGIN_PACKAGE + strPlugin))
        {
            return plugin.CallStatic<T>(strMethod);
        }
    }
}
