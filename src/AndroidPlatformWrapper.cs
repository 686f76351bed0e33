/*
 * Implements IPlatformWrapper for Android. It forwards some of its calls, by Java method name,
 * through AndroidFuction to either a channel object (CallChannelMethod) or the Unity player
 * activity (CallUnityPlayerActivityMethod). Most lifecycle, login, analytics and UI members are
 * empty or return fixed values. Calls that apply only to some builds are gated first: YSDK calls
 * on a native isYSDKChannel query, several calls on the channel id from the static
 * ChanConnector.GetChannelId, and HUD tips on ChanConnector package checks. Nothing is cached, so
 * every query and every gate calls native code again. Only three methods catch native exceptions;
 * the rest let them reach the caller.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 平台的包装器
/// </summary>
public class AndroidPlatformWrapper : IPlatformWrapper
{
    private const string PrintMethodName = "submitExtraData";

    private ChanConnector m_ChanConnector;

    /// <summary>
    /// Constructor of the AndroidPlatformWrapper
    /// </summary>
    /// <param name="cnt">Chan connector object, just need to hold its reference</param>
    public AndroidPlatformWrapper(ChanConnector cnt)
    {
        // Only stores the connector; the gates below call static ChanConnector members rather than
        // this instance.
        m_ChanConnector = cnt;
    }

    /// <summary>
    /// Initials the channel sDK.
    /// </summary>
    public void initChannelSDK()
    {
    }

    /// <summary>
    /// Like the other empty members below, this returns at once, so on Android the caller gets no
    /// native call and no side effect.
    /// </summary>
    public void releaseChannelSDK()
    {
    }

    public void showToolBar()
    {

    }

    public void hideToolBar()
    {

    }

    public void setDebugMode(bool nFlag)
    {

    }

    public void enterUserCenter()
    {

    }

    public void showCallCenter()
    {

    }

    public void enterBBS()
    {

    }

    public void showRechargeRecord()
    {

    }

    public void checkAppUpdate()
    {

    }

    /// <summary>
    /// Starts the login.
    /// </summary>
    public void startLogin()
    {
    }

    /// <summary>
    /// Starts the logout.
    /// </summary>
    public void startLogout()
    {
    }

    /// <summary>
    /// Called when [back to login end].
    /// </summary>
    public void onBackToLoginEnd()
    {
    }

    /// <summary>
    /// Shows the switch and bind dialog.
    /// </summary>
    public void showSwitchAndBindDialog()
    {
    }

    /// <summary>
    /// Shows the transfer custom dialog.
    /// </summary>
    /// <param name="roleID">Role I.</param>
    /// <param name="level">Level.</param>
    public void showTransferCustomDialog(string roleID, string level)
    {
    }

    public void startPaymentWithGoodInfo(BGPayGoodInfo goodInfo)
    {
    }

    public void startPaymentWithRoleID(string roleID, string groupID)
    {
    }

    public void startPaymentWithGroupID(string roleID, string groupID)
    {
    }

    public void reqPaymentGoodsList()
    {
    }

    public void onActivate()
    {
    }

    public void onFinishLoaded(long duration)
    {
    }

    public void onEnterRegisterPage()
    {
    }

    public void onEnterLoginPage()
    {
    }

    public void onLoginSuccess(string userId)
    {
    }

    public void updateRoleInfo(string serverName, string roleName, string serverId, string gameRoleID,
        string gameUserBalance, string vipLevel, string gameUserLevel, string partyName, string creatTime,
        string fightPower)
    {
    }

    public void updateRoleInfoOnCreate(string serverName, string roleName, string serverId, string gameRoleID,
        string gameUserBalance, string vipLevel, string gameUserLevel, string partyName, string creatTime,
        string fightPower)
    {
    }

    public void onEnterBackground()
    {
    }

    public void setAccountInfo(string userId, string userName, string roleId, string roleName, int roleLevel, int gender,
        int age, string gameServer)
    {
    }

    public void onEvent(string eventName, string dict)
    {
    }

    public void onMissionCallBack(string missionId, int state)
    {
    }

    public void onEnterChargePage(string eventSource)
    {
    }

    public void onChargeCallBack(string orderId, string iapId, int currencyAmount, string currencyType,
        double virtualCurrencyAmount, string paymentType, int state)
    {
    }

    public void onReward(double virtualCurrencyAmount, string reason)
    {
    }

    public void onPurchase(string item, int number, double price)
    {
    }

    public void onUse(string item, int number, double price)
    {
    }

    public void onPause()
    {
    }

    public void onResume()
    {
    }

    public void onDestroy()
    {
    }

    public int getPlatformId()
    {
        // Fixed id 1 for this wrapper; unlike YSDKGetPlatformId it never asks native code.
        return 1;
    }

    public string getChannelData()
    {
        if (ChanConnector.GetChannelId().Equals("1207") || ChanConnector.GetChannelId().Equals("1316"))
        {
            return "CHANNEL_DATA_PLACEHOLDER";
        }
        return "CHANNEL_DATA_PLACEHOLDER";
    }

    public string getGameId()
    {
        // Chooses between two values by the static channel id: ids 1207 and 1316 take the first
        // branch, and every other id, including an unknown one, takes the second.
        if (ChanConnector.GetChannelId().Equals("1207") || ChanConnector.GetChannelId().Equals("1316"))
        {
            //测试服
            return "TEST_GAME_ID_PLACEHOLDER";
        }
        //正式服
        return "GAME_ID_PLACEHOLDER";
    }

    public string getGameKey()
    {
        // Uses the same two-id split as getGameId, so for a given channel the key and the game id
        // always come from the same branch.
        if (ChanConnector.GetChannelId().Equals("1207") || ChanConnector.GetChannelId().Equals("1316"))
        {
            return "TEST_GAME_KEY_PLACEHOLDER";
        }
        return "GAME_KEY_PLACEHOLDER";
    }

    /// <summary>
    /// 支付
    /// </summary>
    public string pay(string orderData)
    {
        // Release builds skip this log, so order data is written to the log only in development
        // builds.
        if(EnvUtils.IsDEVELOPMENT_BUILD())
        {
            Debug.Log("orderData="+orderData);
        }
        // Passes orderData unchanged to the channel's Java pay method and returns its string
        // result as is; no null or format check happens here.
        return AndroidFuction.CallChannelMethod<string>("pay", orderData);
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void exitGame()
    {
    }

    public string GetDeviceId()
    {
        // Device-level queries (this one, getSn, getMacAddr, getPackageName and isYSDKChannel) go
        // to the player activity, while channel features go through CallChannelMethod.
        return AndroidFuction.CallUnityPlayerActivityMethod<string>("GetDeviceId");
    }

    public string GetChannelType()
    {
        // Calls the same Java method, getCurrChannel, as GetChannelId below.
        return AndroidFuction.CallChannelMethod<string>("getCurrChannel");
    }

    public string GetDeviceVendor()
    {
        // Not provided on Android; callers get an empty string, not null.
        return string.Empty;
    }

    public string GetPlatformEnName()
    {
        return "android";
    }

    public string GetPlatformCnName()
    {
        return "安卓混服";
    }

    public string GetChannelId()
    {
        // Reads the channel from native code on every call, and GetChannelName relies on it. This
        // instance method is separate from the static ChanConnector.GetChannelId that the gates in
        // this class use.
        return AndroidFuction.CallChannelMethod<string>("getCurrChannel");
    }

    public string GetChannelName()
    {
        // Fallback label. It is kept when the id matches no case, for example "7", and also when
        // the native call returns null, because a C# switch on a null string matches no case.
        string retStr = "安卓";

        // Each case is an exact, case-sensitive string match, so "019" or " 19" will not match
        // "19", and the order of the cases does not matter. Example: "27" yields "4399".
        switch (GetChannelId())
        {
            case "0":
                retStr = "安卓母包";
                break;

            case "19":
                retStr = "木蚂蚁";
                break;

            case "29":
                retStr = "联想";
                break;

            case "52":
                retStr = "果盘（XX助手）";
                break;

            case "90":
                retStr = "TT语音";
                break;

            case "102":
                retStr = "虫虫";
                break;

            case "313":
                retStr = "便宜玩";
                break;

            case "386":
                retStr = "3733";
                break;
            
            case "425":
                retStr = "5535（爱趣）";
                break;

            case "524":
                retStr = "麦游";
                break;

            case "531":
                retStr = "八门助手";
                break;

            case "605":
                retStr = "闪趣";
                break;

            case "664":
                retStr = "曼巴游戏";
                break;

            case "716":
                retStr = "紫霞游戏";
                break;

            case "804":
                retStr = "BTGO";
                break;

            case "811":
                retStr = "梨子手游";
                break;

            case "900":
                retStr = "一牛";
                break;

            case "926":
                retStr = "游戏FAN（新）";
                break;

            case "1202":
                retStr = "可盘游戏";
                break;

            case "1319":
                retStr = "233乐园";
                break;

            case "1492":
                retStr = "277游戏";
                break;

            case "1497":
                retStr = "V游平台SDK(乐澄)";
                break;

            case "1518":
                retStr = "重庆星游";
                break;

            case "1604":
                retStr = "果玩游戏";
                break;

            case "1649":
                retStr = "Game8U";
                break;

            case "1720":
                retStr = "游戏兔";
                break;

            case "1778":
                retStr = "9917游戏";
                break;

            case "1789":
                retStr = "触点";
                break;

            case "1825":
                retStr = "火山游戏";
                break;

            case "1921":
                retStr = "40029游戏";
                break;

            case "1924":
                retStr = "司墨simo";
                break;

            case "1957":
                retStr = "朋克游戏";
                break;

            case "1964":
                retStr = "游戏友";
                break;

            case "2020":
                retStr = "术游游戏";
                break;

            case "2083":
                retStr = "红果游戏";
                break;

            case "2153":
                retStr = "游戏狗";
                break;

            case "2130":
                retStr = "冰火手游(新)";
                break;

			case "25950":
				retStr = "图币科技";
				break;

            case "2259":
                retStr = "九狐游戏";
                break;

            case "27":
                retStr = "4399";
                break;
            
            case "1484":
                retStr = "小智手游";
                break;
            case "1659":
                retStr = "5144Wan";
                break;
            case "916":
                retStr = "爱吾";
                break;
        }

        return retStr;
    }

    public string GetServerId()
    {
        // Server data is not held by this wrapper; both server getters return an empty string.
        return "";
    }

    public string GetServerName()
    {
        return "";
    }

    public void BatchPaymentVerify()
    {
        // Verification is sent only when the player activity reports a YSDK channel; otherwise the
        // call is dropped without notice.
        if (IsYSDKChannel())
        {
            AndroidFuction.CallChannelMethod("batchPaymentVerify");
        }
    }

    public void RemovePaymentRecord(string orderId)
    {
        if (IsYSDKChannel())
        {
            AndroidFuction.CallChannelMethod("removePaymentRecord",orderId);
        }
    }

    public bool IsYSDKChannel()
    {
        // Queried again on every call, so each gated YSDK method makes two native calls: this
        // check and then the action itself.
        return AndroidFuction.CallUnityPlayerActivityMethod<bool>("isYSDKChannel");
    }

    public void YSDKStartLogin(int platformId)
    {
        if (IsYSDKChannel())
        {
            AndroidFuction.CallChannelMethod("ysdkStartLogin",platformId);
        }
    }

    public void YSDKSetOrderId(string orderId)
    {
        // Unlike the methods around it, this forwards the order id without the YSDK check, so it
        // reaches the channel on every build.
        AndroidFuction.CallChannelMethod("setOrderId",orderId);
    }

    public int YSDKGetPlatformId()
    {
        if (IsYSDKChannel())
        {
            return AndroidFuction.CallChannelMethod<int>("getPlatformId");
        }

        // Non-YSDK channels get 0, which a caller cannot tell apart from a native result of 0.
        return 0;
    }

    //获取手机 idfa 标识
    public string GetIdfa()
    {        
        // IDFA does not exist on Android, so an empty string is returned.
        return "";
    }

    //获取手机序列号SN
    public string GetDeviceSN()
    {        
		return AndroidFuction.CallUnityPlayerActivityMethod<string>("getSn");        
    }

    //获取手机mac 地址
    public string GetMacAddr()
    {
		return AndroidFuction.CallUnityPlayerActivityMethod<string>("getMacAddr");
    }

    // 获取游戏包名
    public string GetPackageName()
    {
        return AndroidFuction.CallUnityPlayerActivityMethod<string>("getPackageName");
    }

    // 执行安卓功能
    public void YSDKPerformFeature(string type)
    {
        AndroidFuction.CallChannelMethod("performFeature",type);
    }

    public void RequestOppoVipInfo()
    {
        // Channel 1219 gates this method and the next two; the id comes from the static
        // ChanConnector, not from GetChannelId above.
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            AndroidFuction.CallChannelMethod("requestOppoVipInfo");
        }
    }

    public bool IsFromOppoGameCenter()
    {
        // The && short-circuits, so the native query runs only on channel 1219; every other
        // channel returns false without a native call.
        return ChanConnector.GetChannelId().Equals("1219") && AndroidFuction.CallChannelMethod<bool>("isFromOppoGameCenter");
    }

    public void LaunchOppoGameCenter()
    {
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            AndroidFuction.CallChannelMethod("launchOppoGameCenter");
        }
    }

    public void LaunchOppoForum()
    {
        if (ChanConnector.GetChannelId().Equals("1219"))
        {
            AndroidFuction.CallChannelMethod("launchOppoForum");
        }
    }

    public void LaunchVivoForum()
    {
        // Same pattern as the three methods above, but gated on channel 1216.
        if (ChanConnector.GetChannelId().Equals("1216"))
        {
            AndroidFuction.CallChannelMethod("launchVivoForum");
        }
    }

    public string GetUUIDInKeyChain()
    {
        return string.Empty;
    }

    //不针对某些渠道不通用的方法提供一个统一的调用入口，需要哪个渠道使用根据需求自行添加 
    public void ShowHudTips(string tips)
    {
        // Forwarded only when any of the three ChanConnector package or bundle checks is true;
        // CloseHudTips uses the same test, so opening and closing stay paired.
        if (ChanConnector.IsOneStoreByPacketName() || ChanConnector.IsVietnamByBundleId() || ChanConnector.IsVietnamLiteByBundleId())
        {
            AndroidFuction.CallChannelMethod("showHudTips", tips);
        }
    }

    public void CloseHudTips()
    {
        if (ChanConnector.IsOneStoreByPacketName() || ChanConnector.IsVietnamByBundleId() || ChanConnector.IsVietnamLiteByBundleId())
        {
            AndroidFuction.CallChannelMethod("closeHudTips");
        }
    }

    public void RequestRealNameInfo()
    {
        // Forwarded without any channel gate and with no return value.
        AndroidFuction.CallChannelMethod("getRealNameInfo");
    }

    public void RoleCreatePageEvent()
    {
    }


    public void GameUnionUserJoinedEventAndAfCustomerUserId(string rold)
    {
    }

    public void GameTaskMovedEvent(string gameTaskStr, string rold)
    {
    }

    public void GameLevelChangedEvent(string level, string rold)
    {
    }

    public void GameRealmLevelEvent(string level, string rold)
    {
    }

    public void GameChooseProfessionEvent(string jobName)
    {
    }

    public void GameVIPLevelEvent(string vipLevel)
    {
        try
        {
            // A failing native call is logged together with the level instead of throwing into
            // game code.
            AndroidFuction.CallChannelMethod("vipLevelChange", vipLevel);
        }
        catch(Exception ex)
        {
            Debug.LogError(string.Format("{0} {1}", vipLevel, ex));
        }
    }

    public long getAvaliableStorageSize()
    {
        try
        {
            // On any exception this logs and falls through to return 0, so a 0 result means either
            // no free space or a failed query.
            return AndroidFuction.CallChannelMethod<long>("getAvaliableStorageSize"); 
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
        }
        return 0;    
    }

    public void requestPermission(string permission)
    {
        try
        {
            // On failure, the permission name is logged with the exception; the outcome of the
            // request is not returned here.
            AndroidFuction.CallChannelMethod("requestPermission", permission);
        }
        catch(Exception ex)
        {
            Debug.LogError(string.Format("{0} {1}", permission, ex));
        }
    }

    public void getEventData(string jsonStr)
    {
    }

    public bool IsSDKBind()
    {
        // Not wrapped in try/catch, so a native exception reaches the caller.
        return AndroidFuction.CallChannelMethod<bool>("isSDKBind");
    }

    public void SetFiveStarDialogListener(string roleId, string serverId)
    {
    }

    public void InitProduct(string jsonStr)
    {
    }

    public void ShowQuestion()
    {
    }

    public void getVerifyCodeCheck(string areaCode,string phone)
    {
    }

    public void getBindPhoneAccount(string areaCode,string phone,string smsCode)
    {
    }

    public void getAreaCodeList()
    {
    }

    public void getBindCheck()
    {
    }


    public void RecordDot(string eventCode)
    {
    }


    public void ResourceServerVisit(string url, string resourceId)
    {
    }

    public void CustomizedEvent(string name, string key, string value)
    {
    }

    public void RoleLoggedin(string result)
    {
    }

    public void RoleCreated(string result)
    {
    }

    public void AppVersionCheck(string version)
    {
    }

    public void ResourceLoading(string resourceId)
    {
    }

    public void ResourceUpdateStart(string resourceId)
    {
    }

    public void ResourceUpdate(string resourceId, string result)
    {
    }

    public void GameServerListed(string daquId, string qufuId, string result)
    {
    }

    public void GameServerLoggedin(string result)
    {
    }

    public void RoleLoginRequested(string roleID, string serverID)
    {
    }

    public void JoinUnion()
    {
    }

    public void GameTaskMoveEvent(string desc)
    {
    }

    public void OnFirstPurchase()
    {
    }

    public void ShowUserCenter()
    {
    }

    /// <summary>
    /// The explicit values keep the numbers fixed if members are reordered; they fall in three
    /// ranges: 1–5, 100–104 and 900.
    /// </summary>
    public enum EDataType
    {
        DT_SelectServer = 1,
        DT_CreateRole = 2,
        DT_EnterGame = 3,
        DT_LevelUp = 4,
        DT_ExitGame = 5,
        DT_ActivateGame = 100,
        DT_LoadOver = 101,
        DT_LoginSuccess = 102,
        DT_SaveUserData = 103,
        DT_PaySuccess = 104,
        DT_Logout = 900,
    }
}
