using System;

public static class DownloadHelper
{
    /// <summary>
    /// Adds a timestamp parameter so no cache answers for the file; a bare file name gets it too.
    /// </summary>
    public static string AddTimestampToUrl(string strUrl)
    {
        string strSeparator = strUrl.Contains("?") ? "&" : "?";
        return strUrl + strSeparator + "t=" + DateTime.Now.Ticks;
    }
}
