/*
 * Bridges a persistent Unity object to the rest of the game. Its Update, LateUpdate, quit and
 * pause hooks call whatever Action delegates other code has assigned. The remaining methods, most
 * taking one string, receive platform SDK results and hand them on. They either fire
 * GfxEventManager events, mostly carrying the raw text, or store values on GfxLogicBrige.Instance.
 * A few parse their input first and then show a tip or fire a typed event.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using LitJson;
using GameCmd;

public class UnityInvoke : MonoBehaviour
{
    private static UnityInvoke m_sInstance = null;

    /// <summary>
    /// 获取单一实例.
    /// </summary>
    public static UnityInvoke Instance
    {
        // Null until Start runs on the first instance; a later instance's Start overwrites it.
        get { return m_sInstance; }
    }

    /// <summary>
    /// Public delegate fields: subscribers can combine handlers with +=, while assigning with =
    /// replaces all earlier ones.
    /// </summary>
    public System.Action ActUpdate;
    public System.Action ActLateUpdate;

    public System.Action ActOnApplicationQuit;
    public System.Action<bool> ActOnApplicationPause;

    void Start()
    {
        m_sInstance = this;
        // Keeps the object, and so these callbacks, alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
        if (ActUpdate != null)
        {
            // Nothing runs until a delegate is assigned; after that it runs once per frame with
            // this object's Update.
            ActUpdate();
        }
    }

    void LateUpdate()
    {
        if (ActLateUpdate != null)
        {
            // Called after every Update of the frame, following Unity's LateUpdate order.
            ActLateUpdate();
        }
    }

    private void OnApplicationQuit()
    {
        if (ActOnApplicationQuit != null)
        {
            // Quit handlers get no arguments; pause handlers get the pause flag.
            ActOnApplicationQuit();
        }
    }

    private void OnApplicationPause(bool pause)
    {
        if (ActOnApplicationPause != null)
        {
            ActOnApplicationPause(pause);
        }

        // Handlers run first; only on resume (pause false) is event_type in ChanConnector's JSON
        // data set to the resume event.
        if (!pause)
        {
            ChanConnector.GetJsonData()["event_type"] = Game_Event.EVENT_NAME_GAME_RESUME;
        }
    }

    /// <summary>
    /// SDK登录成功
    /// 1、IOS，Android登陆成功
    /// </summary>
    /// <param name="jsonMsg"></param>
    private void SDKLoginSuccess(string jsonMsg)
    {
        // Passes the SDK's JSON text unparsed; listeners of Gfx_SDKLoginSuccess must decode it.
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_SDKLoginSuccess, jsonMsg);
    }

    /// <summary>
    /// SDK登陆失败
    /// </summary>
    private void SDKLoginFail(string jsonMsg)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_SDKLoginFail, jsonMsg);   
    }

    /// <summary>
    /// 
    /// SDK回调之 通知 UserType 成人/未成人 未实名 游客用户类型
    /// 
    /// UserType 0 普通用户
    /// UserType 1 认证用户
    /// UserType 2 认证用户（不用提示）16岁以上，且当日游戏时间不足1.5小时或者22点-24点/16岁以下，且当日游戏时间不足1小时，且当前时间属于工作日可以继续游戏
    /// UserType 3 认证用户（不用提示）非工作日且在16岁以上，或未满16岁用户在允许的游戏时间内
    /// UserType 4 认证用户（提示继续游戏）未满16岁用户游戏时长到达1h，或者当前时间属于22点-次日凌晨8点不能玩游戏。但未超过防沉迷系统体验奖励2小时，玩家提示是否继续游戏
    /// UserType 5 认证用户（弹框退出游戏）未满16岁用户游戏时长到达1h或者当前时间属于 22点-次日凌晨8点 不能玩游戏
    /// UserType 6 认证用户（弹框退出游戏）成年用户并且当日游戏时长达到1.5小时或者当前时间在22点到24点不能玩游戏
    /// 游客UserType 7
    /// 0.正式用户（未过实名认证）
    /// 1.过了实名认证的用户
    /// </summary>
    private void SDKLoginUserRealNameInfoWithUserType(string jsonMsg)
    {
        // Forwards the raw JSON unparsed under the AndCpdPi event type.
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_SDKLoginUserRealNameInfoWithUserTypeAndCpdPi, jsonMsg);
    }

    /// <summary>
    /// 语音输入结束回调
    /// </summary>
    private void onEndOfSpeech(string jsonStr)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnEndOfSpeech, jsonStr);
    }

    /// <summary>
    /// SDK地图存图回调
    /// true:成功
    /// </summary>
    private void onSavePhotoFinished(string result)
    {
        if (string.IsNullOrEmpty(result))
        {
            return;
        }

        try
        {
            // Convert.ToBoolean accepts only true/false text, in any case; "True" shows tip 15000
            // and "false" shows 15001, while anything else throws and is swallowed, so no tip
            // appears.
            bool bOk = Convert.ToBoolean(result);
            GfxLogicBrige.Instance.ShowTips(bOk ? 15000 : 15001);
        }
        catch (Exception e)
        {
        }
    }

    #region 极光推送
    /// <summary>
    /// 极光推送注册ID回调
    /// </summary>
    /// <param name="registrationID"></param>
    private void onRequestJPushRegistrationID(string registrationID)
    {
        // The registration ID string is forwarded unchanged.
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnRequestJPushId, registrationID);
    }

    /// <summary>
    /// 极光Tag操作回调
    /// </summary>
    private void OnJPushTagOperateResult(string strJson)
    {
     
    }
    #endregion

    #region 微信
    /// <summary>
    /// 微信分享回调
    /// </summary>
    /// <param name="strRespCode">
    /// 0：成功
    /// 1：失败
    /// 2：用户取消
    /// </param>
    public void onShareToWeiXinResp(string strRespCode)
    {
        if (string.IsNullOrEmpty(strRespCode))
        {
            return;
        }

        try
        {
            // Only response code 0 shows tip 15006; other codes, and text that is not a number,
            // show nothing.
            int iRespCode = Convert.ToInt32(strRespCode);
            if (0 == iRespCode)
            {
                GfxLogicBrige.Instance.ShowTips(15006);
            }
        }
        catch (Exception ex)
        {
        }
    }
    #endregion
    /// <summary>
    /// 获取设备的GPSID
    /// </summary>
    /// <param name="strDeviceId"></param>
    public void onGetDeviceId(string strDeviceId)
    {
        GfxLogicBrige.Instance.DeviceId = strDeviceId;
    }

    /// <summary>
    /// 获取渠道类型
    /// </summary>
    /// <param name="strChannelType"></param>
    public void onGetChannelType(string strChannelType)
    {
        // Stored on GfxLogicBrige for other code to read; no event is fired.
        GfxLogicBrige.Instance.ChannelType = strChannelType;
    }

    // 获取idfa
    public void onGetIdfa(string idfa)
    {
        GfxLogicBrige.Instance.Idfa = idfa;
    }

    // 获取唯一序列号
    public void onGetDeviceSN(string sn)
    {
    }

    public void onGetUUIDInKeyChain(string uuid)
    {
        // The same value is stored both as UUIDInKeyChain and as DeviceSN before the activation
        // call.
        GfxLogicBrige.Instance.UUIDInKeyChain = uuid;
        GfxLogicBrige.Instance.DeviceSN = uuid;
        GameStatics.DeviceActivationMonitor(100);
    }

    /// <summary>
    /// 更新OPPO的刷新状态
    /// </summary>
    private void UpdateOppoLaunchState(string strEmpty)
    {
        // The string argument is ignored; the event carries no data.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_UpdateOppoLaunchStat);
    }

    /// <summary>
    /// 请求生成订单号
    /// </summary>
    /// <param name="param"></param>
    private void OnRequestOrderId(string param)
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnRequestOrderId);
    }

    /// <summary>
    /// OPPO vip信息
    /// </summary>
    /// <param name="jsonStr"></param>
    private void OnOppoVipInfo(string jsonStr)
    {
        if (string.IsNullOrEmpty(jsonStr))
        {
            return;
        }

        // Parses with LitJson; the JsonData is also read as an IDictionary so that Contains can
        // test for each key.
        JsonData json = JsonMapper.ToObject(jsonStr);
        IDictionary jsonDitionary = json;
        if(null == jsonDitionary)
        {
            return;
        }

        string strVipName = string.Empty;
        int iVipLevel = 0;
        int iIsVerify = 0;
        if (jsonDitionary.Contains("result"))
        {
            // Missing keys keep their defaults of 0, 0 and an empty name. Example:
            // {"result":1,"vipLevel":3,"vipName":"a"} fires (true, 3, "a"), and result 0 fires
            // false.
            iIsVerify = (int)json["result"];
        }
        if (jsonDitionary.Contains("vipName"))
        {
            strVipName = (string)json["vipName"];
        }
        if (jsonDitionary.Contains("vipLevel"))
        {
            iVipLevel = (int)json["vipLevel"];
        }

        // Only a result of exactly 1 counts as verified.
        GfxLogicBrige.GfxEventManager.FireEvent<bool,int,string>(GfxEventType.Gfx_OnOppoVipInfo, (1 == iIsVerify), iVipLevel, strVipName);
    }

    /// <summary>
    /// 支付回调(安卓 IOS)
    /// 第三方支付回调
    /// 支付回调
    /// </summary>
    /// <param name="strProductId"></param>
    private void OnPayCallBack(string strProductId)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnPayCallBack, strProductId);
    }

    /// <summary>
    /// 请求没有游戏中心回调
    /// </summary>
    private void OnNoGameCenterCallBack()
    {
        // Unlike the others it takes no argument and fires an event with no payload.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnNoGameCenterCallBack);
    }

    /// <summary>
    /// 支付验证请求(安卓)
    /// </summary>
    /// <param name="payInfoJson"></param>
    private void OnRequestPaymentVerify(string payInfoJson)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnRequestPaymentVerify, payInfoJson);
    }

    /// <summary>
    /// 电量变化
    /// </summary>
    /// <param name="sState"></param>
    private void OnBatteryStateChange(string sState)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_UpdateBatteryStateNow, sState);
    }

    /// <summary>
    /// 安卓:显示退出游戏框 玩家按下返回键
    /// </summary>
    /// <param name="param"></param>
    private void ShowExitGameMsgBox(string param)
    {
        // Forwarded as the payload of Gfx_ShowExitGameMsgBox without inspection.
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_ShowExitGameMsgBox, param);
    }

    /// <summary>
    /// IOS,Android退出游戏，回到LoginUI
    /// </summary>
    private void AndroidBackToLogin(string param)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_AndroidBackToLogin, param);
    }

    /// <summary>
    /// IOS,Android请求实名认证信息
    /// </summary>
    private void onRequestRealNameInfo(string underAge)
    {
        // The parameter, named underAge, is forwarded unchanged as the event payload.
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_RequestRealNameInfo, underAge);
    }

    /// <summary>
    /// IOS 切换用户成功
    /// </summary>
    /// <param name="strEmpty"></param>
    private void onSwitchAccountSuccess(string strEmpty)
    {
        // The string argument is ignored, and the event fired is Gfx_BackToLoginUI rather than a
        // switch-specific one.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_BackToLoginUI);
    }

    #region 验证码登录logic
    /// <summary>
    /// 玩家请求验证码的回调
    /// </summary>
    private void OnVerifyCodeCheck(string json)
    {
        // The verification-code and phone-binding callbacks below all forward their JSON text
        // unchanged.
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnVerifyCodeCheck, json);
    }

    /// <summary>
    /// 绑定手机账号回调
    /// </summary>
    /// <param name="json"></param>
    private void OnBindPhoneAccount(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnBindPhoneAccount, json);
    }


    /// <summary>
    /// 询问账号绑定手机情况
    /// </summary>
    /// <param name="json"></param>
    private void OnGetBindCheck(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnPhoneBindCheck, json);
    }
    /// <summary>
    /// 获取该设备地区编码
    /// </summary>
    /// <param name="json"></param>
    private void OnGetPhoneAreaCode(string json)
    {
        GfxLogicBrige.GfxEventManager.FireEvent<string>(GfxEventType.Gfx_OnGetPhoneAreaCode, json);
    }
    #endregion
}
