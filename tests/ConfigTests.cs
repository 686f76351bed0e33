/*
 * Exercises the client config fetch, CDN and patch address building, local paths, zip extraction,
 * the server clock helpers and scene setup on top of EngineTest, which provides Log, RunUntil and
 * the engine objects. Each test sets engine state such as Application.platform, the editor and
 * debug flags and the answer for getCurrChannel, calls the code under test, and checks the strings
 * or objects it returns. ClientCfgTests serves canned bodies through an HttpStub and waits for the
 * asynchronous callback. The other classes check results as soon as a call returns, except where
 * RunUntil waits for a texture to load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ClientCfgTests : EngineTest
{
    /// <summary>
    /// Four entries: an Android default, an Android entry for channel 1207 with a respath, an
    /// isformal value written as True and a forceudpate key, an Android entry with an empty
    /// channel, and an Apple entry that Android lookups must pass over.
    /// </summary>
    const string Settings = "{\"clientcfg\":[" +
        "{\"platform\":\"android\",\"channel\":\"default\",\"fwqlist\":\"list/default.txt\",\"isformal\":\"true\"}," +
        "{\"platform\":\"android\",\"channel\":\"1207\",\"fwqlist\":\"list/1207.txt\",\"respath\":\"res/1207\",\"isformal\":\"True\",\"forceudpate\":\"true\"}," +
        "{\"platform\":\"android\",\"channel\":\"\",\"fwqlist\":\"list/empty.txt\"}," +
        "{\"platform\":\"apple\",\"channel\":\"1207\",\"fwqlist\":\"list/apple.txt\"}]}";

    /// <summary>
    /// Answers each request path from Bodies and records the full requested URL in Requests, which
    /// the first test reads.
    /// </summary>
    readonly HttpStub m_Server = new HttpStub();

    /// <summary>
    /// Each test starts with no cached MyClientCfg, an Android platform and a GameLoadBase object.
    /// Reflection clears MyClientCfg whatever the access of its setter, so a config left by an
    /// earlier test can't satisfy these assertions.
    /// </summary>
    public ClientCfgTests()
    {
        typeof(ClientCfg).GetProperty("MyClientCfg").SetValue(null, null);
        Application.platform = RuntimePlatform.Android;
        new GameObject("GameLoad").AddComponent<GameLoadBase>();
    }

    public override void Dispose()
    {
        m_Server.Dispose();
        base.Dispose();
    }

    /// <summary>
    /// Starts the asynchronous fetch and pumps the engine until the callback fires, failing after
    /// ten seconds. Because of that assert, callers only ever get true or false back, never null.
    /// </summary>
    bool? Fetch()
    {
        bool? result = null;
        ClientCfg.GetClientCfg(ok => result = ok);
        Assert.True(RunUntil(() => result != null, 10f));
        return result;
    }

    [Fact]
    public void TheExactChannelEntryWins()
    {
        // In the default editor state the config is fetched from the Test folder; the next test
        // clears the build flags and reads from Formal instead.
        m_Server.Bodies["/gameres/Test/clientcfg.txt"] = Settings;
        // Channel 1207 matches the second entry exactly, so that entry wins over the default and
        // the empty-channel entries.
        AndroidJavaObject.Answers["getCurrChannel"] = args => "1207";
        Assert.True(Fetch());
        // The ?t= suffix is the same timestamp form that AddTimestampToUrl produces in
        // URLConfigTests.
        Assert.StartsWith("https://cdn.example/gameres/Test/clientcfg.txt?t=", m_Server.Requests[0]);
        Assert.Equal("list/1207.txt", ClientCfg.MyClientCfg.fwqlist);
        // The tests expect false for this entry's isformal value of True, and true from the
        // forceudpate key.
        Assert.False(ClientCfg.MyClientCfg.IsFormal());
        Assert.True(ClientCfg.MyClientCfg.IsForceUpdate());
        // Once an entry is chosen, its fwqlist and respath feed URLConfig. The list URL is the
        // gameres root plus fwqlist, and the AB path is the root plus respath plus /Res/.
        Assert.StartsWith("https://cdn.example/gameres/list/1207.txt?t=", URLConfig.Instance.GetFwqlistURL());
        Assert.Equal("https://cdn.example/gameres/res/1207/Res/", URLConfig.Instance.GetCDNABPath());
        // The dep file is named dep_ plus the version plus .all, sits under the AB path and gets a
        // timestamp.
        Assert.StartsWith("https://cdn.example/gameres/res/1207/Res/dep_2.1.all?t=", URLConfig.Instance.GetDepFileURLWithVersion("2.1"));
    }

    [Fact]
    public void OtherChannelsTakeTheLastDefaultOrEmptyEntryFromTheFormalFolder()
    {
        // With both the editor and debug flags cleared, the fetch reads from the Formal folder.
        Application.isEditor = false;
        Debug.isDebugBuild = false;
        m_Server.Bodies["/gameres/Formal/clientcfg.txt"] = Settings;
        // Channel 9999 has no exact entry, and both the default and the empty-channel Android
        // entries qualify. The later one in the list, empty.txt, is the one kept.
        AndroidJavaObject.Answers["getCurrChannel"] = args => "9999";
        Assert.True(Fetch());
        Assert.Equal("list/empty.txt", ClientCfg.MyClientCfg.fwqlist);
    }

    [Fact]
    public void NoEntryForThePlatformOrAnHttpErrorCallsBackFalse()
    {
        // There is only a webgl entry, so the Android lookup finds nothing: the callback reports
        // false and MyClientCfg stays null.
        m_Server.Bodies["/gameres/Test/clientcfg.txt"] = "{\"clientcfg\":[{\"platform\":\"webgl\",\"channel\":\"\"}]}";
        Assert.False(Fetch());
        Assert.Null(ClientCfg.MyClientCfg);

        // With no bodies left the server answers 404, and the failure must be logged with the
        // status line and the file name.
        m_Server.Bodies.Clear();
        Assert.False(Fetch());
        Assert.Contains(Log, line => line.StartsWith("### HTTP/1.1 404") && line.Contains("clientcfg.txt"));
    }
}

public class URLConfigTests : EngineTest
{
    [Fact]
    public void CdnAddressesFollowPlatformChannelAndBuild()
    {
        URLConfig urls = URLConfig.Instance;
        // On the shared Instance the segment after Formal follows the build flags: dev while the
        // editor or debug flag is set, multi once both are cleared.
        Assert.Equal("https://cdn.example/gameres/Formal/dev/fwqlist.txt", urls.GetURLCDN("/fwqlist.txt"));
        Application.platform = RuntimePlatform.Android;
        AndroidJavaObject.Answers["getCurrChannel"] = args => "1219";
        // Passing true as the second argument inserts the channel, 1219 here, before the file
        // name.
        Assert.Equal("https://cdn.example/gameres/Formal/dev/1219/PlacardInfo.txt", urls.GetURLCDN("/PlacardInfo.txt", true));
        // Channel 1219 gives the /yyb segment, while channel 19 further down falls back to
        // /android.
        Assert.Equal("/yyb", urls.GetSpecialQudao());
        Assert.Equal("android", urls.GetPlatform());
        Application.isEditor = false;
        Debug.isDebugBuild = false;
        Assert.Equal("https://cdn.example/gameres/Formal/multi/1219/fwqlist.txt", urls.GetURLCDN("/fwqlist.txt", true));
        // Without the second argument the channel is left out even in the multi folder.
        Assert.Equal("https://cdn.example/gameres/Formal/multi/downloadCfg.txt", urls.GetURLCDN("/downloadCfg.txt"));
        // Patch paths put BaseRes and the platform name under Formal, with no channel.
        Assert.Equal("https://cdn.example/gameres/Formal/BaseRes/android/a.zip", urls.GetPatchPathURL("a.zip"));
        AndroidJavaObject.Answers["getCurrChannel"] = args => "19";
        Assert.Equal("/android", urls.GetSpecialQudao());

        var expected = new Dictionary<RuntimePlatform, string>
        {
            { RuntimePlatform.IPhonePlayer, "/Formal/apple" },
            { RuntimePlatform.WindowsPlayer, "/Formal/windows" },
            { RuntimePlatform.WebGLPlayer, "/Formal/webtg" },
            { RuntimePlatform.Android, "/Formal/android" },
        };
        // A fresh instance after RefixURL puts a platform folder after Formal instead: apple,
        // windows, webtg or android.
        foreach (var pair in expected)
        {
            Application.platform = pair.Key;
            Assert.Equal("https://cdn.example/gameres" + pair.Value + "/a.ab", URLConfigAfterRefix().GetURLCDN("/a.ab"));
        }
        // Here the channel flag appends channel 19 after the platform folder.
        Assert.Equal("https://cdn.example/gameres/Formal/android/19/a.ab", URLConfigAfterRefix().GetURLCDN("/a.ab", true));
    }

    /// <summary>
    /// Builds a new URLConfig so that RefixURL works from the platform current at that moment and
    /// leaves the shared Instance untouched.
    /// </summary>
    static URLConfig URLConfigAfterRefix()
    {
        var config = new URLConfig();
        config.RefixURL();
        return config;
    }

    [Fact]
    public void PatchAddressesTakeThePlatformAndRoute()
    {
        // GetPatchURL inserts PatchRoute after the platform folder, while GetPatchPathURL below
        // leaves it out.
        PathConfig.PatchRoute = "r1";
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.Equal("https://cdn.example/gameres/Test/BaseRes/apple/r1/p.zip", URLConfig.Instance.GetPatchURL("p.zip"));
        Assert.Equal("apple", URLConfig.Instance.GetPlatform());
        Application.platform = RuntimePlatform.Android;
        Assert.Equal("https://cdn.example/gameres/Test/BaseRes/android/p.zip", URLConfig.Instance.GetPatchPathURL("p.zip"));
        // AddTimestampToUrl starts a new query with ?t= on a bare path, and appends &t= when the
        // URL already has a query.
        Assert.StartsWith("p.txt?t=", DownloadHelper.AddTimestampToUrl("p.txt"));
        Assert.Contains("?a=1&t=", DownloadHelper.AddTimestampToUrl("http://h/p.txt?a=1"));
    }

    [Fact]
    public void PathsFollowTheApplication()
    {
        Assert.Equal(Application.persistentDataPath + "/VersionInfo.txt", PathConfig.Instance.LocalVersionFilePath);
        Assert.Equal(Application.persistentDataPath + "/Res", PathConfig.Instance.PersistenPath);
        Assert.Equal(Application.temporaryCachePath + "/Res", PathConfig.Instance.DownLoadCachePath);
        Assert.Equal("file://" + Application.streamingAssetsPath + "/dep.all", PathConfig.Instance.GetAppDataURL(PathConfig.Instance.ABDepFile));
    }
}

public class UnzipTests : EngineTest
{
    [Fact]
    public void AZipIsUnzippedIntoTheFolder()
    {
        // A real folder with a nested file is zipped and extracted, so the subfolder has to be
        // recreated under the output folder.
        string source = Path.Combine(Application.root, "src");
        Directory.CreateDirectory(source + "/sub");
        File.WriteAllText(source + "/sub/a.txt", "patch");
        string zip = Path.Combine(Application.root, "patch.zip");
        ZipFile.CreateFromDirectory(source, zip);

        var results = new List<bool>();
        string output = Path.Combine(Application.root, "out");
        Assert.True(ZipTools.UnzipFile(zip, output, new UnzipCallback(results.Add)));
        Assert.Equal("patch", File.ReadAllText(output + "/sub/a.txt"));

        // The archive is then overwritten with plain text so the second unzip fails. The callback
        // receives true and then false, matching the return values in order.
        File.WriteAllText(zip, "not a zip");
        Assert.False(ZipTools.UnzipFile(zip, output, new UnzipCallback(results.Add)));
        Assert.Equal(new[] { true, false }, results);
    }
}

public class ServerTimeTests : EngineTest
{
    /// <summary>
    /// A Friday at 18:30:30. The trigger checks below compare its HHMM form, 1830, and the weekday
    /// digit 5.
    /// </summary>
    static readonly DateTime Friday = new DateTime(2026, 12, 11, 18, 30, 30);
    readonly ServerTimeHelper m_Time = new ServerTimeHelper();

    /// <summary>
    /// Server time is passed in milliseconds (ticks / 10000). Using the current local time as the
    /// send time means the measured round trip is close to zero.
    /// </summary>
    static void SetServerTime(DateTime time)
    {
        ServerTimeHelper.UpdateTime(ServerTimeHelper.CurLocalTime, time.Ticks / 10000);
    }

    [Fact]
    public void ServerTimeFollowsTheServerClockWithSmoothedLatency()
    {
        long now = ServerTimeHelper.CurLocalTime;
        // Reports the server time as if the request had left 80 ms ago; the helper derives a ping
        // from that gap.
        ServerTimeHelper.UpdateTime(now - 80, Friday.Ticks / 10000);
        int first = ServerTimeHelper.GetPingTime(0);
        // The second sample uses a round trip of 2*first+40. If the first ping is 40, half of 80,
        // this round trip is 120 and its half is 60. The expected first+10, which is 50, is the
        // mean of the two halves.
        ServerTimeHelper.UpdateTime(ServerTimeHelper.CurLocalTime - 2 * first - 40, Friday.Ticks / 10000);
        Assert.InRange(ServerTimeHelper.GetPingTime(0), first + 9, first + 11);
        long server = ServerTimeHelper.CurServerTime;
        // The server clock keeps running from the reported instant, so the reading must fall
        // within one second after it.
        Assert.InRange(server - Friday.Ticks / 10000, 0, 1000);
        Assert.Equal(Friday.Date, m_Time.GetCurDateTime().Date);
    }

    [Fact]
    public void FormatsTimes()
    {
        // GetFormatTimeSFM writes minutes:seconds with two-digit seconds, so 125 s becomes 2:05.
        // FormatTime chooses units by size: 5400 s is 1h30m and whole hours drop the minutes,
        // while exactly 3600 s stays in minutes as 60m00s. Anything under a minute shows seconds
        // only.
        Assert.Equal("2:05", m_Time.GetFormatTimeSFM(125));
        Assert.Equal("0:07", m_Time.GetFormatTimeSFM(7));
        Assert.Equal("1h30m", m_Time.FormatTime(5400));
        Assert.Equal("25h", m_Time.FormatTime(90000));
        Assert.Equal("60m00s", m_Time.FormatTime(3600));
        Assert.Equal("9s", m_Time.FormatTime(9));
        UILabel label = new GameObject("label").AddComponent<UILabel>();
        // The one hour of the 1:05:03 span is dropped, leaving 05:03.
        m_Time.SetLabelWithMinuteAndSecond(label, new TimeSpan(1, 5, 3).Ticks, 0);
        Assert.Equal("05:03", label.text);
    }

    [Fact]
    public void OpenTimesAtASetServerTime()
    {
        // Type 0 compares HHMM, type 1 puts the weekday digit in front, type 2 puts month and day
        // in front, and type 5 takes a weekday with 0000. A begin time counts once the server time
        // has reached it, so 1831 is still ahead. Type 9 is not handled and reports false.
        SetServerTime(Friday);
        Assert.True(m_Time.IsTrigger_BeginTime(0, 1830));
        Assert.False(m_Time.IsTrigger_BeginTime(0, 1831));
        Assert.True(m_Time.IsTrigger_EndTime(0, 1830));
        Assert.True(m_Time.IsTrigger_BeginTime(1, 51830));
        Assert.False(m_Time.IsTrigger_EndTime(1, 51830));
        Assert.True(m_Time.IsTrigger_BeginTime(2, 12111830));
        Assert.False(m_Time.IsTrigger_EndTime(2, 12111830));
        Assert.True(m_Time.IsTrigger_BeginTime(5, 50000));
        Assert.False(m_Time.IsTrigger_EndTime(5, 50000));
        Assert.False(m_Time.IsTrigger_BeginTime(9, 0));

        // A time is open when it falls between begin and end of the same type; 18:30 is outside
        // the 2200 to 200 span. Type 7 reports open whatever bounds are given.
        Assert.True(m_Time.IsInOpenTime(0, 1800, 1900));
        Assert.False(m_Time.IsInOpenTime(0, 2200, 200));
        Assert.True(m_Time.IsInOpenTime(1, 51800, 51831));
        Assert.False(m_Time.IsInOpenTime(1, 60000, 70000));
        Assert.True(m_Time.IsInOpenTime(2, 12110000, 12120000));
        Assert.True(m_Time.IsInOpenTime(7, 0, 0));
    }

    [Fact]
    public void RefreshKeysAndDayGaps()
    {
        SetServerTime(Friday);
        // Types 0 and 4 both give the daily key, two digits each for year, month and day. The
        // check at 04:59 further down still gets the previous day's key, so a day starts at 05:00.
        Assert.Equal(261211, m_Time.CheckRefreshTime(0, 4));
        Assert.Equal(261211, m_Time.CheckRefreshTime(0, 0));
        // Type 1 counts whole weeks from the reference day in the code. Type 2 returns the stored
        // value unchanged when it already matches the current week.
        int week = m_Time.CheckRefreshTime(0, 1);
        Assert.Equal((int)(Friday - new DateTime(1980, 1, 7)).TotalDays / 7, week);
        Assert.Equal(week, m_Time.CheckRefreshTime(week, 2));
        // Type 3 gives a half-day key with an hour suffix; the test accepts any of three
        // candidates.
        int halfDay = m_Time.CheckRefreshTime(0, 3);
        Assert.Contains(halfDay, new[] { 26121112, 26121118, 26121212 });
        // An unknown type such as 99 returns the stored value as it is.
        Assert.Equal(5, m_Time.CheckRefreshTime(5, 99));

        // On the Monday at 04:59, type 1 already reports the next week while type 2 keeps the old
        // one, so only type 2 follows the 05:00 boundary.
        SetServerTime(new DateTime(2026, 12, 14, 4, 59, 0));
        Assert.Equal(261213, m_Time.CheckRefreshTime(0, 0));
        Assert.Equal(week, m_Time.CheckRefreshTime(0, 2));
        Assert.Equal(week + 1, m_Time.CheckRefreshTime(0, 1));

        SetServerTime(Friday);
        // GetDaysGapToNow counts 10 days from the first of the month to the server date.
        // GetDataTimeTicks builds ticks for a time of day on the server date, unless false and an
        // explicit year, month and day are passed.
        Assert.Equal(10, m_Time.GetDaysGapToNow(2026, 12, 1));
        Assert.Equal(new DateTime(2026, 12, 11, 8, 0, 0).Ticks, m_Time.GetDataTimeTicks(8, 0, 0));
        Assert.Equal(new DateTime(2020, 1, 2, 8, 0, 0).Ticks, m_Time.GetDataTimeTicks(8, 0, 0, false, 2020, 1, 2));
    }
}

public class SceneTests : EngineTest
{
    [Fact]
    public void SceneLogicSetsUpTheMainCamera()
    {
        var started = new List<string>();
        // The handlers are registered before SceneLogic is added so they catch its start event.
        // They are removed in finally because the event manager on GfxLogicBrige is static and
        // would keep them for later tests.
        GfxMyEventHandler onStart = () => started.Add("start");
        GfxMyEventHandler onDestroy = () => started.Add("destroy");
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnSceneLogicStart, onStart);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnSceneLogicDestroy, onDestroy);
        try
        {
            GameObject cameraObj = new GameObject("Main Camera");
            Camera camera = cameraObj.AddComponent<Camera>();
            AudioListener listener = cameraObj.AddComponent<AudioListener>();
            SceneLogic logic = new GameObject("Scene").AddComponent<SceneLogic>();
            Assert.Equal(Color.black, camera.backgroundColor);
            Assert.True(camera.allowHDR);
            Assert.Equal(60f, camera.fieldOfView);
            // The mask hides layers 5, 8, 18 and 26 and keeps every other layer.
            Assert.Equal(~(1 << 5 | 1 << 18 | 1 << 26 | 1 << 8), camera.cullingMask);
            Assert.False(listener.enabled);
            Assert.Same(logic, GfxLogicBrige.Instance.SceneLogic);
            Assert.Same(cameraObj, logic.MainCameraObj);
            Assert.Equal(new[] { "start" }, started);
            // The destroy event is expected to have fired by the very next line.
            UnityEngine.Object.Destroy(logic.gameObject);
            Assert.Equal(new[] { "start", "destroy" }, started);
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_OnSceneLogicStart, onStart);
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_OnSceneLogicDestroy, onDestroy);
        }
    }

    [Fact]
    public void SceneHelperGivesTheActiveScene()
    {
        SceneManager.SetActiveScene(new Scene("City", 3));
        var helper = new SceneHelper();
        Assert.Equal("City", helper.GetCurActiveScene().name);
        Assert.Equal(3, helper.GetCurActiveSceneIndex());
    }

    [Fact]
    public void SceneHelperLoadsTheLogoOnAndroidOnly()
    {
        // Only two bytes are set, and the test expects them to yield a 64 by 32 texture.
        byte[] png = new byte[33];
        png[19] = 64;
        png[23] = 32;
        Directory.CreateDirectory(Application.streamingAssetsPath);
        File.WriteAllBytes(Application.streamingAssetsPath + "/ixvivex_unity_logo.png", png);
        new GameObject("GameLoad").AddComponent<GameLoadBase>();
        // A helper created before the platform switches to Android never loads the logo, so its
        // texture stays null. Only the helper created on Android starts the load that RunUntil
        // waits for.
        var editorHelper = new SceneHelper();
        Application.platform = RuntimePlatform.Android;
        var androidHelper = new SceneHelper();
        Assert.True(RunUntil(() => androidHelper.GetTexture() != null, 5f));
        Assert.Equal(64, androidHelper.GetTexture().width);
        Assert.Equal(32, androidHelper.GetTexture().height);
        Assert.Null(editorHelper.GetTexture());
    }
}
