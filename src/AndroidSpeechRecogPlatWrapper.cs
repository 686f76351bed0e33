using UnityEngine;

/// <summary>
/// Stub wrapper: only startSpeech reaches the "voice" plugin, while the other members do nothing or
/// return fixed values.
/// </summary>
internal class AndroidSpeechRecogPlatWrapper : ISpeechRecogPlatWrapper
{
    const string PLUGIN_NAME = "voice";

    public void initSDK(bool enableLog)
    {       
    }

    /// <summary>
    /// 开启语音识别
    /// </summary>
    public bool startSpeech()
    {
		return AndroidFuction.CallPluginMethod<bool>(PLUGIN_NAME,"startSpeech");
    }

    /// <summary>
    /// 停止语音识别
    /// </summary>
    public void stopSpeech()
    {
       
    }

    /// <summary>
    /// 取消语音识别
    /// </summary>
    public void cancelSpeech()
    {
    }



    /// <summary>
    /// Android专属: 发送pcmContent给native去播放，成功返回true，失败返回false
    /// </summary>
    /// <param name="pcmContentStr"></param>
    /// <returns></returns>
    public bool playPcmAudioWithData(string pcmContentStr)
    {
        // Always reports success without playing anything, so callers cannot detect playback
        // failure.
        return true;
    }

    /// <summary>
    /// Android专属: 发送音频文件给native播放，成功返回true，失败返回false
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public bool playPcmAudioWithFilePath(string filePath)
    {
        return true;
    }

    /// <summary>
    /// Android专属：停止播放音频
    /// </summary>
    /// <returns></returns>
    public void stopPcmAudio()
    {
       
    }

    /// <summary>
    /// Android专属：设置高音量阈值
    /// </summary>
    /// <param name="highVol"></param>
    public void setHighVolLimit(int highVol)
    {

    }

    /// <summary>
    /// 麦克风权限
    /// </summary>
    public bool isRecordPermissionGranted()
    {
        // Always true here; no real permission check is made.
        return true;
    }

    public void showPoorPowerAlert()
    {
        
    }
}
