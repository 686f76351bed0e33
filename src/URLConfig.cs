/*
 * Builds the CDN URLs the client downloads from (server lists, notices, maintenance info, client
 * config, patches, version info and dependency files) and declares plain data classes for patch
 * routes and patch configs. Every URL starts from one fixed CDN root, and each method appends
 * segments chosen by EnvUtils build and platform checks or by the ChanConnector channel id. The
 * shared singleton holds a platform prefix that is only "/Formal" until RefixURL appends a
 * platform segment, so GetURLCDN and GetSecServerListURL depend on RefixURL having run first.
 * Methods that read ClientCfg.MyClientCfg need that config loaded, and several append a timestamp
 * through DownloadHelper.
 */
using System;

//版本更新信息
public class Route
{
    public string appVer;
    public string baseVer;
    public string route;
}
public class PatchPath
{
    public Route[] routes;
}
public class Patch
{
    public string name;
    public string md5;
    public string size;
}
//补丁配置
public class PatchCfg
{
    public string version;
    public Patch[] patchs;
}
public class URLConfig
{
    //CDN地址
    private const string m_CDNURL = "https://cdn.example/gameres";

    public string GetCDNURL()
    {
        return m_CDNURL;
    }

    //global single
    private static readonly URLConfig m_sInstance = new URLConfig();
    public static URLConfig Instance
    {
        get { return m_sInstance; }
    }

    //Uri
    private string m_ServerListURL = "/fwqlist.txt";
    private string m_SvrUrlForTishen = "/fwqlist_tishen.txt";
    private string m_NoticesURL = "/PlacardInfo.txt";
    private string m_MaintainInfoURL = "/BaffleNoticeInfo.txt";
    private string m_AppDownloadCfg = "/downloadCfg.txt";
    private string m_prefixPlatform = "";

    public string NoticesURL { get { return m_NoticesURL; } }
    public string SvrLstURL { get { return m_ServerListURL; } }
    public string MaintainInfoURL { get { return m_MaintainInfoURL; } }
    public string AppDownloadCfg { get { return m_AppDownloadCfg; } }
    public string SvrUrlForTishen { get { return m_SvrUrlForTishen; } }

    public URLConfig()
    {
        // Starts the prefix without a platform segment; RefixURL adds one later.
        m_prefixPlatform = "/Formal";
    }

    /// <summary>
    /// Appends rather than assigns, so a second call gives "/Formal/apple/apple"; it must run
    /// exactly once. iOS is checked before Windows, and any build that matches no check becomes
    /// android.
    /// </summary>
    public void RefixURL()
    {
        if (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE())
        {
            m_prefixPlatform += "/apple";
        }
        else if (EnvUtils.IsUNITY_STANDALONE_WIN())
        {
            m_prefixPlatform += "/windows";
        }
        else if (ChanConnector.Is9SWeb())
        {
            m_prefixPlatform += "/webtg";
        }
        else
        {
            m_prefixPlatform += "/android";
        }
    }

    public string GetSpecialQudao()
    {
        // GetChannelId is called again for each comparison, up to eight times; any listed channel
        // maps to "/yyb" and every other channel to "/android".
        if (ChanConnector.GetChannelId().Equals("1215") || ChanConnector.GetChannelId().Equals("1219") ||ChanConnector.GetChannelId().Equals("1216") || ChanConnector.GetChannelId().Equals("1217") || ChanConnector.GetChannelId().Equals("1212") || ChanConnector.GetChannelId().Equals("1221") || ChanConnector.GetChannelId().Equals("1218")|| ChanConnector.GetChannelId().Equals("1210"))
        {
            return "/yyb";
        }
        return "/android";
    }

    public string GetSecServerListURL()
    {
        string strURL = "";
        // The prefix contains "android" only after RefixURL took its android branch, which then
        // selects the yyb list; every other platform, and any call before RefixURL, selects the
        // android list.
        if (m_prefixPlatform.Contains("android"))
        {
            strURL = m_CDNURL + "/Formal" + "/yyb" + m_ServerListURL;
        }
        else
        {
            strURL = m_CDNURL + "/Formal" + "/android" + m_ServerListURL;
        }
        return strURL;
    }

    public string GetXingHunServerListURL()
    {
       return m_CDNURL + "/Formal" + "/xinghun" + m_ServerListURL;
    }

    public string GetTiShenSvrURL(string version)
    {
        // Returns a relative path with no CDN root, e.g. version "1.2" gives
        // "/1.2/fwqlist_tishen.txt".
        return "/" + version + SvrUrlForTishen;
    }

    private bool IsUrlWithPlatform(string strURL)
    {
        // Matches by prefix against the four relative paths, so "/PlacardInfo.txt?x=1" also
        // matches, while the tishen list never does.
        return strURL.StartsWith(Instance.MaintainInfoURL)
        || strURL.StartsWith(Instance.AppDownloadCfg)
        || strURL.StartsWith(Instance.NoticesURL)
        || strURL.StartsWith(Instance.SvrLstURL);
    }
    /// <summary>
    /// Ignores the platform prefix; a development build or the editor goes to "/dev", otherwise
    /// "/multi". With channel "1215" and "/PlacardInfo.txt" in a release build: root +
    /// "/Formal/multi/1215/PlacardInfo.txt".
    /// </summary>
    private string GetURLWithoutPlatform(string strURL, bool withChannel)
    {
        if (withChannel)
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                return m_CDNURL + "/Formal" + "/dev" + "/" + ChanConnector.GetChannelId() + strURL; //测试服
            }
            else
            {
                return m_CDNURL + "/Formal" + "/multi" + "/" + ChanConnector.GetChannelId() + strURL; //这是正式服 支持渠道
            }
        }
        else
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                return m_CDNURL + "/Formal" + "/dev" + strURL; //测试服
            }
            else
            {
                return m_CDNURL + "/Formal" + "/multi" + strURL; //这是正式服 不支持渠道
            }
        }
    }

    /// <summary>
    /// Only apple or android folders exist here, so a Windows build resolves to android;
    /// PathConfig.PatchRoute sits between the platform folder and the file name.
    /// </summary>
    public string GetPatchURL(string strURL)
    {
        String strPath = "";
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            strPath += "/Test";
        }
        else
        {
            strPath += "/Formal";
        }

        strPath += "/BaseRes";
        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
            strPath += "/apple";
        else
            strPath += "/android";

        return m_CDNURL + strPath + "/" + PathConfig.PatchRoute + "/" + strURL;
    }

    /// <summary>
    /// Same path as GetPatchURL but without the PatchRoute segment.
    /// </summary>
    public string GetPatchPathURL(string strURL)
    {
        String strPath = "";
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            strPath += "/Test";
        }
        else
        {
            strPath += "/Formal";
        }

        strPath += "/BaseRes";
        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
            strPath += "/apple";
        else
            strPath += "/android";

        return m_CDNURL + strPath + "/" + strURL;
    }

    /// <summary>
    /// For other paths, after RefixURL on Windows, "/foo.txt" becomes root +
    /// "/Formal/windows/foo.txt", or root + "/Formal/windows/&lt;channel&gt;/foo.txt" when
    /// withChannel is set.
    /// </summary>
    public string GetURLCDN(string strURL, bool withChannel = false)
    {
        if (IsUrlWithPlatform(strURL))
        {
            return GetURLWithoutPlatform(strURL, withChannel);
        }
        else
        {
            if (withChannel)
            {
                return m_CDNURL + m_prefixPlatform + "/" + ChanConnector.GetChannelId() + strURL;
            }
            else
            {
                return m_CDNURL + m_prefixPlatform + strURL;
            }
        }
    }

    /// <summary>
    /// Static access to the same root that GetCDNURL returns, usable without the instance.
    /// </summary>
    public static string CDN_ORGIN { get { return m_CDNURL; } }

    /// <summary>
    /// The client config path depends only on the build kind, not on platform or channel.
    /// </summary>
    public string GetClientCfgURL()
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/Test/clientcfg.txt");
        }
        else
        {
            return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/Formal/clientcfg.txt");
        }
    }

    public string GetFwqlistURL()
    {
        // Joined with "/", so a config value that starts with a slash yields a double slash in the
        // URL.
        return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/" + ClientCfg.MyClientCfg.fwqlist);
    }

    public string GetNoticeURL()
    {
        return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/" + ClientCfg.MyClientCfg.notice);
    }

    public string GetMaintainURL()
    {
        return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/" + ClientCfg.MyClientCfg.maintain);
    }

    public string GetCDNResRoot()
    {
        return CDN_ORGIN + "/" + ClientCfg.MyClientCfg.respath;
    }

    public string GetCDNResCfg()
    {
        return CDN_ORGIN + "/" + ClientCfg.MyClientCfg.rescfg;
    }

    public string GetCDNABPath()
    {
        return GetCDNResRoot() + "/Res/";
    }

    public string GetVersionInfoURL()
    {
        // Unlike the other checks, only a development build selects the debug file; the editor
        // gets the normal one.
        if (EnvUtils.IsDEVELOPMENT_BUILD())
            return DownloadHelper.AddTimestampToUrl(GetCDNResRoot() + "/VersionInfoDebug.txt");
        else
            return DownloadHelper.AddTimestampToUrl(GetCDNResRoot() + "/VersionInfo.txt");
    }

    public string GetDebFileNameWhiVer(string resVer)
    {
        // The replace only affects slashes inside resVer, e.g. "1.0//2" gives "dep_1.0/2.all".
        return ("dep_" + resVer + ".all").Replace("//", "/");
    }

    public string GetDepFileURLWithVersion(string resVer)
    {
        // The timestamp is applied to the file name alone and then appended after the "/Res/"
        // base.
        return GetCDNABPath() + DownloadHelper.AddTimestampToUrl(GetDebFileNameWhiVer(resVer));
    }

    public string GetPlatform()
    {
        // Falls back to "windows" when no check matches. Standalone is tested first, and iOS maps
        // to "apple" as it does in RefixURL.
        string strPlatform = "windows";
        if (EnvUtils.IsUNITY_STANDALONE_WIN() ||
            EnvUtils.IsUNITY_STANDALONE())
        {
            strPlatform = "windows";
        }
        else if (EnvUtils.IsUNITY_WEBGL())
        {
            strPlatform = "webgl";
        }
        else if (EnvUtils.IsUNITY_ANDROID())
        {
            strPlatform = "android";
        }
        else if (EnvUtils.IsUNITY_IOS())
        {
            strPlatform = "apple";
        }
        return strPlatform;
    }

    public string GetChannel()
    {
        return ChanConnector.GetChannelId();
    }
}
