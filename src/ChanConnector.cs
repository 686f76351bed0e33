/*
 * Answers channel and store questions by asking platform wrappers that exist only on Android. One
 * shared instance owns the wrappers and builds each one lazily, the first time its property is
 * read. Off Android every property returns null, and the static helpers fall back to an empty
 * channel id or to false. Package checks compare the wrapper's reported package name with fixed
 * constants, and one shared JsonData object is handed out for event reports.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// The channel connector: holds the platform's wrappers (on Android) and answers channel questions
/// through them; off a device it answers neutral values.
/// </summary>
public class ChanConnector
{
    private const string ONESTORE_PACKAGE_NAME = "ONESTORE_PACKAGE_NAME_PLACEHOLDER";
    private const string VIETNAM_BUNDLE_ID = "VIETNAM_BUNDLE_ID_PLACEHOLDER";
    private const string VIETNAM_LITE_BUNDLE_ID = "VIETNAM_LITE_BUNDLE_ID_PLACEHOLDER";

    private static readonly ChanConnector m_sInstance = new ChanConnector();
    private static JsonData m_JsonData = new JsonData();

    private IPlatformWrapper m_PlatformWrapper;
    private IPushNotifactionPlatWrapper m_PushWrapper;
    private ISpeechRecogPlatWrapper m_SpeechWrapper;

    public static ChanConnector Instance
    {
        get { return m_sInstance; }
    }

    /// <summary>
    /// The platform's wrapper; null off Android.
    /// </summary>
    public IPlatformWrapper PlatformWrapper
    {
        get
        {
            // The platform test comes first, so off Android no wrapper is ever built and the
            // backing field stays null.
            if (!EnvUtils.IsUNITY_ANDROID())
            {
                return null;
            }
            if (m_PlatformWrapper == null)
            {
                // The platform wrapper is given this connector; the push and speech wrappers below
                // are built with no arguments.
                m_PlatformWrapper = new AndroidPlatformWrapper(this);
            }
            return m_PlatformWrapper;
        }
    }

    public IPushNotifactionPlatWrapper PushNotifactionPlatWrapper
    {
        get
        {
            if (!EnvUtils.IsUNITY_ANDROID())
            {
                return null;
            }
            if (m_PushWrapper == null)
            {
                m_PushWrapper = new AndroidPushNotificationPlatWrapper();
            }
            return m_PushWrapper;
        }
    }

    public ISpeechRecogPlatWrapper SpeechRecogPlatWrapper
    {
        get
        {
            if (!EnvUtils.IsUNITY_ANDROID())
            {
                return null;
            }
            if (m_SpeechWrapper == null)
            {
                m_SpeechWrapper = new AndroidSpeechRecogPlatWrapper();
            }
            return m_SpeechWrapper;
        }
    }

    /// <summary>
    /// Never null: "" when there is no channel.
    /// </summary>
    public static string GetChannelId()
    {
        IPlatformWrapper wrapper = Instance.PlatformWrapper;
        // A wrapper that reports a null id is treated the same as having no wrapper at all.
        string strChannelId = wrapper != null ? wrapper.GetChannelId() : null;
        return strChannelId ?? "";
    }

    public static string GetGameName()
    {
        return Application.productName;
    }

    /// <summary>
    /// The shared data of event reports.
    /// </summary>
    public static JsonData GetJsonData()
    {
        // Every caller gets the same mutable instance, so values set while building one report are
        // still there for the next.
        return m_JsonData;
    }

    public static bool Is9SWeb()
    {
        return EnvUtils.IsUNITY_WEBGL();
    }

    private static bool IsPackageName(string strName)
    {
        IPlatformWrapper wrapper = Instance.PlatformWrapper;
        // This is an exact, case-sensitive match. Off Android it is always false, whatever the
        // constant holds.
        return wrapper != null && strName == wrapper.GetPackageName();
    }

    public static bool IsOneStoreByPacketName()
    {
        return IsPackageName(ONESTORE_PACKAGE_NAME);
    }

    public static bool IsVietnamByBundleId()
    {
        return IsPackageName(VIETNAM_BUNDLE_ID);
    }

    public static bool IsVietnamLiteByBundleId()
    {
        return IsPackageName(VIETNAM_LITE_BUNDLE_ID);
    }
}
