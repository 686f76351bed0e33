/*
 * Downloads a JSON document from the URL that URLConfig supplies and picks the entry for the
 * current platform and channel. It keeps that entry in the static MyClientCfg. GetClientCfg starts
 * the Download coroutine on StartCoroutineManager. Download sends a GET and hands the finished
 * request to a lambda, which parses the text, selects an entry and then always reports through
 * OnCallback whether MyClientCfg is set. Flag-like settings are stored as strings and read through
 * Is… methods that compare them with "true".
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;


public class ClientCfg
{
    #region MyClientCfg

    /// <summary>
    /// Stays null until a selection succeeds. A value set by an earlier call is kept unless a later
    /// call finds an exact channel match.
    /// </summary>
    public static ClientCfg MyClientCfg { get; private set; }

    #endregion

    #region CFG

    /// <summary>
    /// These property names are the JSON keys that JsonMapper.ToObject&lt;ClientCfg[]&gt; maps
    /// onto, so renaming one changes which key is read.
    /// </summary>
    public string platform { get; private set; }
    public string channel { get; private set; }
    public string fwqlist { get; private set; }
    public string notice { get; private set; }
    public string maintain { get; private set; }
    public string respath { get; private set; }
    public string rescfg { get; private set; }
    public int nofaudodl { get; private set; }
    public int numofrequest { get; private set; }
    public string isformal { get; private set; }
    public string forceudpate { get; private set; }
    public string verfortishen { get; private set; }
    public string useUnityDL { get; private set; }
    public string useThread { get; private set; }
    public int NumOfABLoader { get; private set; }
    public string OpProfileStats { get; private set; }
    public string OpABProfiler { get; private set; }

    /// <summary>
    /// The comparison is exact and case-sensitive, so "True", "1" or a missing key all give false;
    /// the other Is… methods follow the same rule.
    /// </summary>
    public bool IsFormal()
    {
        return this.isformal == "true";
    }

    public bool IsForceUpdate()
    {
        return this.forceudpate == "true";
    }

    public bool IsUseUnityWebRequest()
    {
        return this.useUnityDL == "true";
    }

    public bool IsUseThread()
    {
        return this.useThread == "true";
    }

    /// <summary>
    /// Only Application.version is trimmed, so a verfortishen of "1.2" matches a version of "1.2 "
    /// but not the other way round. The result is logged on every call.
    /// </summary>
    public bool IsTiShen()
    {
        Debug.LogError(string.Format("### IsTiShen:{0} version:{1} verfortishen:{2}", Application.version.Trim() == this.verfortishen, Application.version, this.verfortishen));
        return Application.version.Trim() == this.verfortishen;
    }

    public override string ToString()
    {
        // useThread and useUnityDL are printed as their derived booleans, while the other flags
        // are printed as raw strings.
        return "platform:" + this.platform + ",channel:" + this.channel + ",fwqlist:" + this.fwqlist + ",notice:" + this.notice
  + ",isformal:" + this.isformal + ",forceudpate:" + this.forceudpate + ",verfortishen:" + this.verfortishen + ",maintain:" + this.maintain
  + " respath:" + this.respath + "," + string.Format("rescfg:{0},nofaudodl:{1},maxnumofreq:{2},", this.rescfg, this.nofaudodl, this.numofrequest)
  + string.Format("useThread:{0},useUnityDL:{1},NumOfABLoader:{2},", this.IsUseThread(), this.IsUseUnityWebRequest(), this.NumOfABLoader)
  + "OpProfileStat:" + this.OpProfileStats + ",OpABProfiler:" + this.OpABProfiler;
    }

    public bool IsOpProfileStats()
    {
        return OpProfileStats == "true";
    }
    public bool IsOpABProfiler()
    {
        return OpABProfiler == "true";
    }
    #endregion

    #region NEW
    /// <summary>
    /// Returns at once. The outcome arrives later through OnCallback, which is passed true only
    /// when MyClientCfg ends up non-null.
    /// </summary>
    public static void GetClientCfg(Action<bool> OnCallback)
    {
        string url = URLConfig.Instance.GetClientCfgURL();
        Debug.Log("clientCfg:" + url);
        StartCoroutineManager.inst.StartCoroutine(Download(url, (webRequest) =>
        {
            try
            {
                string textContext = webRequest.downloadHandler.text;
                if (string.IsNullOrEmpty(webRequest.error))
                {
                    var resDt = LitJson.JsonMapper.ToObject(textContext);
                    if(resDt != null) {
                        var clientCfgDt = resDt["clientcfg"];
                        if (clientCfgDt != null)
                        {
                            string platform = URLConfig.Instance.GetPlatform();
                            string channel = URLConfig.Instance.GetChannel();
                            // A null channel becomes "", so an entry whose channel is empty can
                            // still count as an exact match.
                            string refChannel = channel == null ? "" : channel;

                            // The "clientcfg" node is serialized back to text and mapped as an
                            // array, so it must be a JSON array of objects.
                            var cfgs = clientCfgDt.ToJson();
                            var objs = JsonMapper.ToObject<ClientCfg[]>(cfgs);
                            ClientCfg cfg = null;
                            // Example: for platform "android" and channel "x" with entries
                            // [android/default, android/x], the first entry becomes the fallback
                            // cfg and the second becomes MyClientCfg, which ends the loop. With no
                            // exact match, the last default or empty-channel entry seen for the
                            // platform is kept as the fallback.
                            foreach (var item in objs)
                            {
                                if (item.platform == platform)
                                {
                                    if (item.channel == "default" || string.IsNullOrEmpty(item.channel))
                                    {
                                        cfg = item;
                                    }
                                    if (refChannel == item.channel)
                                    {
                                        MyClientCfg = item;
                                        break;
                                    }
                                }
                            }
                            // The fallback is used only when no exact match was found and no
                            // earlier value is present.
                            if(MyClientCfg == null)
                            {
                                MyClientCfg = cfg;
                            }
                            if(MyClientCfg != null)
                            {
                                Debug.Log("######## MyClientCfg: " + MyClientCfg.ToString() + " AppVer:" + GfxLogicBrige.Instance.GameVersion);
                            } else
                            {
                                OutLog.Log(LogType.RES, "### platform:" + platform 
                                    + " channel:" + refChannel
                                    + " MyClientCfg Is Null. "
                                    + url + " " + GfxLogicBrige.Instance.GameVersion);
                            }
                        }
                    }
                }
                else
                {
                    // This branch runs when UnityWebRequest reports an error. Parse failures and
                    // exceptions thrown by the JSON indexer are handled by the catch below
                    // instead.
                    Debug.LogError(string.Format("### {0} {1}", webRequest.error, webRequest.uri));
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("#### " + url + " " + ex.ToString());
            }
            finally
            {
                // Runs in finally, so the caller hears back after network errors and exceptions
                // too.
                if(OnCallback != null)
                {
                    OnCallback(MyClientCfg != null);
                }
            }
        }));
    }

    /// <summary>
    /// Yields until the request completes, then calls back and disposes the request. The callback
    /// must therefore read downloadHandler.text before it returns and must not keep the request.
    /// </summary>
    private static System.Collections.IEnumerator Download(string url, Action<UnityEngine.Networking.UnityWebRequest> OnCallBack)
    {
        UnityEngine.Networking.UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.Get(url);

        yield return request.SendWebRequest();

        if (OnCallBack != null)
        {
            OnCallBack(request);
        }
        request.Dispose();
    }
    #endregion
}
