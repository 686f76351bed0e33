/// <summary>
/// Most methods are empty; only RestartApp reaches the "JPush" plugin.
/// </summary>
internal class AndroidPushNotificationPlatWrapper : IPushNotifactionPlatWrapper
{
    const string PLUGIN_NAME = "JPush";
    /// <summary>
    /// 添加本地推送通知
    /// </summary>
    public void addLocalNotification(string strJson)
    {

    }

    /// <summary>
    /// 设置tags
    /// </summary>
    /// <param name="seq"></param>
    public void SetTags(int seq, string strJson)
    {

    }

    public void SetTags(System.Collections.Generic.List<string> tags)
    {

    }
    /// <summary>
    /// 通过 name 移除推送消息
    /// </summary>
    /// <param name="name"></param>
    public void removeLocalNotification(string name)
    {

    }

    /// <summary>
    /// 开启或关闭android debug模式
    /// </summary>
    /// <param name="enableLog"></param>
    public void jpushSetDebugMode(bool enableLog)
    {

    }

    public void clearAllLocalNotification()
    {       
        
    }

    public void requestRegistrationID()
    {       
        
    }

    /// <summary>
    /// 通过 id 移除推送消息
    /// </summary>
    /// <param name="id"></param>
    public void removeLocalNotification(int id)
    {
    }

    /// <summary>
    /// 安卓系统重启app
    /// </summary>
    public int RestartApp()
    {
        // Returns the native plugin's int result unchanged; its meaning is set on the native side.
        return AndroidFuction.CallPluginMethod<int>(PLUGIN_NAME,"restartApp");
    }

    /// <summary>
    ///  复制到粘贴板
    /// </summary>
    /// <param name="text"></param>
    public void CopyTextToClipboard(string text)
    {
        
    }
}
