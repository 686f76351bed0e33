/// <summary>
/// The platform's push notifications, as the hot update calls them.
/// </summary>
public interface IPushNotifactionPlatWrapper
{
    void addLocalNotification(string strJson);
    void SetTags(int seq, string strJson);
    void SetTags(System.Collections.Generic.List<string> tags);
    void removeLocalNotification(string name);
    void jpushSetDebugMode(bool enableLog);
    void clearAllLocalNotification();
    void requestRegistrationID();
    void removeLocalNotification(int id);
    int RestartApp();
    void CopyTextToClipboard(string text);
}
