/// <summary>
/// The platform's speech recognition, as the hot update calls it.
/// </summary>
public interface ISpeechRecogPlatWrapper
{
    void initSDK(bool enableLog);
    bool startSpeech();
    void stopSpeech();
    void cancelSpeech();
    bool playPcmAudioWithData(string pcmContentStr);
    bool playPcmAudioWithFilePath(string filePath);
    void stopPcmAudio();
    void setHighVolLimit(int highVol);
    bool isRecordPermissionGranted();
    void showPoorPowerAlert();
}
