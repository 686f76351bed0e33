/// <summary>
/// Plain string holder for a channel id, package version, force-update value and url.
/// </summary>
public class ChannelInfo
{
    public string id;			// SDK时为code，如果为0则为平台资源
    public string appVer;		// 当前安装包的版本号，用于区分哪些版本需要更新
    public string force;		// 当前安装包是否强制更新，如果是，则任何时候进入游戏都会提示更新提示
    public string url;
}
