/*
 * Drives the native-to-game message receiver, the Android platform wrappers and the pay-order
 * serializer through the test engine. NativeCallbackTests boots the loader, sends Unity messages
 * to the receiver object and records what the shared event manager raises, queueing every
 * registration for removal in Dispose. PlatformWrapperTests switches the platform to Android,
 * scripts Java answers through AndroidJavaObject.Answers and checks the call names gathered in
 * AndroidJavaObject.Calls. PayOrderTests reads the JSON from BGPayGoodInfo.ToJson back with
 * LitJson.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Xunit;

public class NativeCallbackTests : EngineTest
{
    /// <summary>
    /// Each entry is "event type:payload" in the order raised, so a test can check both which event
    /// fired and that the payload arrived unchanged.
    /// </summary>
    readonly List<string> m_Got = new List<string>();

    /// <summary>
    /// Installs the hot-update payload before the loader is added, runs three frames so the loader
    /// can create the receiver object, then finds that object by name.
    /// </summary>
    GameObject StartProgram()
    {
        InstallHotFix();
        new GameObject("GameLoad").AddComponent<EditorGameLoad>();
        EngineLoop.Run(3);
        return GameObject.Find("UnityInvoke");
    }

    void Listen(GfxEventType type)
    {
        GfxMyEventHandler<string> handler = arg => m_Got.Add(type + ":" + arg);
        GfxLogicBrige.GfxEventManager.RegisterEvent(type, handler);
        // UnRegisterEvent needs the same delegate instance, so the handler is captured here rather
        // than rebuilt later.
        m_Unregister.Add(() => GfxLogicBrige.GfxEventManager.UnRegisterEvent(type, handler));
    }

    readonly List<System.Action> m_Unregister = new List<System.Action>();

    /// <summary>
    /// Handlers stay on the shared event manager reached through GfxLogicBrige, so removing them
    /// before the base cleanup keeps later tests from writing into this instance's lists.
    /// </summary>
    public override void Dispose()
    {
        m_Unregister.ForEach(a => a());
        base.Dispose();
    }

    [Fact]
    public void NativeMessagesFireTheirEvents()
    {
        GameObject receiver = StartProgram();
        Assert.Same(receiver.GetComponent<UnityInvoke>(), UnityInvoke.Instance);
        var table = new Dictionary<string, GfxEventType>
        {
            { "SDKLoginSuccess", GfxEventType.Gfx_SDKLoginSuccess },
            { "SDKLoginFail", GfxEventType.Gfx_SDKLoginFail },
            { "SDKLoginUserRealNameInfoWithUserType", GfxEventType.Gfx_SDKLoginUserRealNameInfoWithUserTypeAndCpdPi },
            { "onEndOfSpeech", GfxEventType.Gfx_OnEndOfSpeech },
            { "onRequestJPushRegistrationID", GfxEventType.Gfx_OnRequestJPushId },
            { "OnPayCallBack", GfxEventType.Gfx_OnPayCallBack },
            { "OnRequestPaymentVerify", GfxEventType.Gfx_OnRequestPaymentVerify },
            { "OnBatteryStateChange", GfxEventType.Gfx_UpdateBatteryStateNow },
            { "ShowExitGameMsgBox", GfxEventType.Gfx_ShowExitGameMsgBox },
            { "AndroidBackToLogin", GfxEventType.Gfx_AndroidBackToLogin },
            { "onRequestRealNameInfo", GfxEventType.Gfx_RequestRealNameInfo },
            { "OnVerifyCodeCheck", GfxEventType.Gfx_OnVerifyCodeCheck },
            { "OnBindPhoneAccount", GfxEventType.Gfx_OnBindPhoneAccount },
            { "OnGetBindCheck", GfxEventType.Gfx_OnPhoneBindCheck },
            { "OnGetPhoneAreaCode", GfxEventType.Gfx_OnGetPhoneAreaCode },
        };
        // Listeners are added one per pass and never removed inside the loop, so the final count
        // check also proves no message raised an event registered for an earlier entry.
        foreach (var pair in table)
        {
            Listen(pair.Value);
            receiver.SendMessage(pair.Key, "{\"k\":1}");
            // The payload must come through as the raw JSON text, not parsed.
            Assert.Equal(pair.Value + ":{\"k\":1}", m_Got[m_Got.Count - 1]);
        }
        Assert.Equal(table.Count, m_Got.Count);

        int bare = 0;
        GfxMyEventHandler onBare = () => bare++;
        // These events take no argument and share one counter, so only the total is pinned, not
        // which message raised which event.
        foreach (GfxEventType type in new[] { GfxEventType.Gfx_UpdateOppoLaunchStat, GfxEventType.Gfx_OnRequestOrderId, GfxEventType.Gfx_OnNoGameCenterCallBack, GfxEventType.Gfx_BackToLoginUI })
        {
            GfxLogicBrige.GfxEventManager.RegisterEvent(type, onBare);
            m_Unregister.Add(() => GfxLogicBrige.GfxEventManager.UnRegisterEvent(type, onBare));
        }
        // Four messages, three carrying a payload the handlers never see, must add up to exactly
        // four bare events.
        receiver.SendMessage("UpdateOppoLaunchState", "");
        receiver.SendMessage("OnRequestOrderId", "x");
        receiver.SendMessage("OnNoGameCenterCallBack");
        receiver.SendMessage("onSwitchAccountSuccess", "");
        Assert.Equal(4, bare);
    }

    [Fact]
    public void DeviceDataTipsAndVipInfo()
    {
        GameObject receiver = StartProgram();
        receiver.SendMessage("onGetDeviceId", "dev-1");
        receiver.SendMessage("onGetChannelType", "type-2");
        receiver.SendMessage("onGetIdfa", "idfa-3");
        receiver.SendMessage("onGetUUIDInKeyChain", "uuid-4");
        Assert.Equal("dev-1", GfxLogicBrige.Instance.DeviceId);
        Assert.Equal("type-2", GfxLogicBrige.Instance.ChannelType);
        Assert.Equal("idfa-3", GfxLogicBrige.Instance.Idfa);
        Assert.Equal("uuid-4", GfxLogicBrige.Instance.UUIDInKeyChain);
        // The keychain UUID is also taken as the device serial number.
        Assert.Equal("uuid-4", GfxLogicBrige.Instance.DeviceSN);
        // One of these messages also writes this activation step to the log.
        Assert.Contains("[BingoReport] device activation step:100", Log);

        var tips = new List<int>();
        GfxMyEventHandler<int> onTip = tips.Add;
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, onTip);
        m_Unregister.Add(() => GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, onTip));
        // Tips arrive as int ids; five messages yield only three ids, in send order, so two of
        // these inputs raise no tip.
        receiver.SendMessage("onSavePhotoFinished", "true");
        receiver.SendMessage("onSavePhotoFinished", "False");
        receiver.SendMessage("onSavePhotoFinished", "maybe");
        receiver.SendMessage("onShareToWeiXinResp", "0");
        receiver.SendMessage("onShareToWeiXinResp", "2");
        Assert.Equal(new[] { 15000, 15001, 15006 }, tips);

        var vip = new List<string>();
        GfxMyEventHandler<bool, int, string> onVip = (ok, level, name) => vip.Add(ok + "," + level + "," + name);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnOppoVipInfo, onVip);
        m_Unregister.Add(() => GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_OnOppoVipInfo, onVip));
        // Three messages give two entries: the full payload reports success with level 3 and name
        // v, one of the other two raises nothing, and the other reports failure with level 0 and
        // an empty name.
        receiver.SendMessage("OnOppoVipInfo", "{\"result\":1,\"vipLevel\":3,\"vipName\":\"v\"}");
        receiver.SendMessage("OnOppoVipInfo", "{\"result\":2}");
        receiver.SendMessage("OnOppoVipInfo", "");
        Assert.Equal(new[] { "True,3,v", "False,0," }, vip);
    }

    [Fact]
    public void HooksRunEachFrameAndOnPause()
    {
        GameObject receiver = StartProgram();
        int update = 0, late = 0, player = 0;
        var pauses = new List<bool>();
        UnityInvoke.Instance.ActUpdate = () => update++;
        UnityInvoke.Instance.ActLateUpdate = () => late++;
        UnityInvoke.Instance.ActOnApplicationPause = pauses.Add;
        UnityPlayerInvoke.Instance.ActUpdate = () => player++;
        // Four frames must call each hook exactly four times, including the one on
        // UnityPlayerInvoke.
        EngineLoop.Run(4);
        Assert.Equal(new[] { 4, 4, 4 }, new[] { update, late, player });

        // A marker value lets the next check show that pausing leaves the channel's event data
        // untouched.
        ChanConnector.GetJsonData()["event_type"] = "none";
        EngineLoop.SetApplicationPause(true);
        Assert.Equal("none", (string)ChanConnector.GetJsonData()["event_type"]);
        // Resuming, unlike pausing, rewrites event_type to the game-resume event name.
        EngineLoop.SetApplicationPause(false);
        Assert.Equal(new[] { true, false }, pauses);
        Assert.Equal(Game_Event.EVENT_NAME_GAME_RESUME, (string)ChanConnector.GetJsonData()["event_type"]);
    }
}

public class PlatformWrapperTests : EngineTest
{
    /// <summary>
    /// Scripts the Java channel query; the answer is read at call time, so changing it later
    /// changes what an existing wrapper reports.
    /// </summary>
    static void Channel(string id)
    {
        AndroidJavaObject.Answers["getCurrChannel"] = args => id;
    }

    [Fact]
    public void OffADeviceTheConnectorAnswersNeutralValues()
    {
        // Outside Android no wrapper exists, the channel id falls back to empty text and no Java
        // call is attempted.
        Assert.Null(ChanConnector.Instance.PlatformWrapper);
        Assert.Equal("", ChanConnector.GetChannelId());
        Assert.False(ChanConnector.IsOneStoreByPacketName());
        Assert.Empty(AndroidJavaObject.Calls);
    }

    [Fact]
    public void OnAndroidTheWrapperAsksTheChannel()
    {
        Application.platform = RuntimePlatform.Android;
        // The wrapper is taken before any channel answer exists, so each result below comes from
        // asking the channel again per call.
        IPlatformWrapper wrapper = ChanConnector.Instance.PlatformWrapper;
        Channel("1207");
        Assert.Equal("1207", ChanConnector.GetChannelId());
        Assert.Equal("TEST_GAME_ID_PLACEHOLDER", wrapper.getGameId());
        Assert.Equal("TEST_GAME_KEY_PLACEHOLDER", wrapper.getGameKey());
        Assert.Equal("安卓", wrapper.GetChannelName());
        // Switching the channel on the same wrapper switches the id, key and name, so none of them
        // is cached.
        Channel("19");
        Assert.Equal("GAME_ID_PLACEHOLDER", wrapper.getGameId());
        Assert.Equal("GAME_KEY_PLACEHOLDER", wrapper.getGameKey());
        Assert.Equal("木蚂蚁", wrapper.GetChannelName());
        Channel("25950");
        Assert.Equal("图币科技", wrapper.GetChannelName());
        Channel(null);
        Assert.Equal("", ChanConnector.GetChannelId());

        // pay must hand back AndroidJavaObject.Unpaid and record the channel SDK's pay method
        // among the Java calls.
        Assert.Equal(AndroidJavaObject.Unpaid, wrapper.pay("{\"order_id\":\"1\"}"));
        Assert.Contains("com.game.channel.ChannelSDK.pay", AndroidJavaObject.Calls);
    }

    [Fact]
    public void GatedCallsReachTheChannelOnlyWhenAllowed()
    {
        Application.platform = RuntimePlatform.Android;
        IPlatformWrapper wrapper = ChanConnector.Instance.PlatformWrapper;
        // With channel 1216 the batch verify and VIP-info requests are held back while the forum
        // launch and order-id calls still go out; with no answer for the channel check, the
        // platform id is 0.
        Channel("1216");
        wrapper.BatchPaymentVerify();
        wrapper.RequestOppoVipInfo();
        wrapper.LaunchVivoForum();
        wrapper.YSDKSetOrderId("o1");
        Assert.Equal(0, wrapper.YSDKGetPlatformId());
        Assert.DoesNotContain("com.game.channel.ChannelSDK.batchPaymentVerify", AndroidJavaObject.Calls);
        Assert.DoesNotContain("com.game.channel.ChannelSDK.requestOppoVipInfo", AndroidJavaObject.Calls);
        Assert.Contains("com.game.channel.ChannelSDK.launchVivoForum", AndroidJavaObject.Calls);
        Assert.Contains("com.game.channel.ChannelSDK.setOrderId", AndroidJavaObject.Calls);

        AndroidJavaObject.Answers["isYSDKChannel"] = args => true;
        AndroidJavaObject.Answers["getPlatformId"] = args => 7;
        // Once the channel check answers true and the channel is 1219, both held calls go through
        // and the platform id comes from the Java answer.
        Channel("1219");
        wrapper.BatchPaymentVerify();
        wrapper.RequestOppoVipInfo();
        Assert.Equal(7, wrapper.YSDKGetPlatformId());
        Assert.Contains("com.game.channel.ChannelSDK.batchPaymentVerify", AndroidJavaObject.Calls);
        Assert.Contains("com.game.channel.ChannelSDK.requestOppoVipInfo", AndroidJavaObject.Calls);
        // The channel check is asked of the current activity, not the channel SDK class.
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.isYSDKChannel", AndroidJavaObject.Calls);
    }

    [Fact]
    public void PushAndSpeechReachTheirPlugins()
    {
        Application.platform = RuntimePlatform.Android;
        AndroidJavaObject.Answers["restartApp"] = args => 1;
        AndroidJavaObject.Answers["startSpeech"] = args => true;
        // Each accessor makes exactly one Java call on its own plugin class, in this order, and
        // nothing else.
        Assert.Equal(1, ChanConnector.Instance.PushNotifactionPlatWrapper.RestartApp());
        Assert.True(ChanConnector.Instance.SpeechRecogPlatWrapper.startSpeech());
        Assert.Equal(new[] { "com.game.plugin.JPush.restartApp", "com.game.plugin.voice.startSpeech" }, AndroidJavaObject.Calls);
    }
}

public class PayOrderTests : EngineTest
{
    [Fact]
    public void ToJsonWritesEveryFieldAndTheOptionalCards()
    {
        Application.productName = "Game";
        var info = new BGPayGoodInfo { order_id = "o1", type = 2, goods_name = "card", role_level = 30, balance = 5 };
        JsonData json = JsonMapper.ToObject(info.ToJson());
        // Twenty-four keys are written though only five fields are set, so unset fields are still
        // serialized; the card keys are not among them.
        Assert.Equal(24, json.Count);
        Assert.Equal("o1", (string)json["order_id"]);
        Assert.Equal(2, (int)json["type"]);
        Assert.Equal(30, (int)json["role_level"]);
        // token is never set on info, so this value comes from the serializer or the field's
        // initial value.
        Assert.Equal("default", (string)json["token"]);
        Assert.Equal("Game", (string)json["gameName"]);
        Assert.Equal("Game", (string)json["app_name"]);
        Assert.False(((System.Collections.IDictionary)json).Contains("month_card"));

        info.monthCard = JsonMapper.ToObject("{\"days\":30}");
        info.growthFund = JsonMapper.ToObject("{\"days\":7}");
        json = JsonMapper.ToObject(info.ToJson());
        // The cards are written as JSON text inside a string value, not as nested objects, so they
        // read back as the original text.
        Assert.Equal("{\"days\":30}", (string)json["month_card"]);
        Assert.Equal("{\"days\":7}", (string)json["growth_fund"]);
    }
}
